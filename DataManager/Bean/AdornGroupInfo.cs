namespace DataManager.Bean
{
    /// <summary>
    /// An adorn group (AdornGroup table).
    /// </summary>
    public class AdornGroupInfo
    {
        public string id;
        public string name;
        public int sortOrder;
        public string previewPath;
        public string version;
    }
}
