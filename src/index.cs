namespace FragmentationAnalyzer
{
    /// <summary>
    /// An index as listed by SQLhelper.GetIndexes: the ids are the numeric strings the server
    /// returned, and IndexSize is in KB.
    /// </summary>
    public class index
    {
        public string TableName { get; set; }
        public string TableId { get; set; }
        public string IndexName { get; set; }
        public string IndexId { get; set; }
        public long IndexSize { get; set; }
    }
}
