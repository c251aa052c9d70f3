namespace FragmentationAnalyzer
{
    /// <summary>
    /// One row of the analysis grid. Fragmentation and FillFactor are fractions (0.37 is 37 %).
    /// </summary>
    public class FragmentationData
    {
        public string TableName { get; set; }
        public string IndexName { get; set; }
        public string IndexType { get; set; }
        public long IndexSize { get; set; }
        public double Fragmentation { get; set; }
        public double FillFactor { get; set; }
    }
}
