namespace IxteRia.Mobile.Repository.Cache
{
    /// <summary>
    /// One cached entry: a key and the JSON text stored under it.
    /// </summary>
    public class PrirodexCacheObject
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
