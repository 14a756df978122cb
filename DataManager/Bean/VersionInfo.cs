namespace DataManager.Bean
{
    /// <summary>
    /// A stored content version (VersionInfo table).
    /// </summary>
    public class VersionInfo
    {
        public const int VERSION_TYPE_CHARACTER_AND_ADORN = 0;

        public string userId;
        public int type;
        public string version;
    }
}
