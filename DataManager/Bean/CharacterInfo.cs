namespace DataManager.Bean
{
    /// <summary>
    /// A character (Character table).
    /// </summary>
    public class CharacterInfo
    {
        public string id;
        public string name;
        public int sortOrder;
        public string previewPath;
        public string version;
    }
}
