namespace SSHLocaleNet
{
    /// <summary>
    /// One language of the locale database: its id and its display name.
    /// </summary>
    public class LocaleType
    {
        public string ID { get; set; }
        public string Name { get; set; }

        public LocaleType(string id, string name)
        {
            ID = id;
            Name = name;
        }
    }
}
