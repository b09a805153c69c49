namespace FM.Common.DataModel
{
    /// <summary>
    /// The ItemSource tests of CodingSystems as extension methods of the source code (an extension method
    /// cannot stand in the nested ItemSource class), as the client calls them: item.ItemSource.FromM25().
    /// </summary>
    public static class ItemSourceExtensions
    {
        public static bool FromM25(this CodedString source) => CodingSystems.ItemSource.FromM25(source);

        public static bool FromPaperM8(this CodedString source) => CodingSystems.ItemSource.FromPaperM8(source);
    }

    /// <summary>The ReseptStatus tests of CodingSystems as extension methods of the status code, as FM.Core calls them.</summary>
    public static class ReseptStatusExtensions
    {
        public static bool EkspederbarOrUnderEkspedering(this CodedString status) => CodingSystems.ReseptStatus.EkspederbarOrUnderEkspedering(status);
    }
}
