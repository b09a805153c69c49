namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    /// <summary>
    /// Brings an EPJ API request of any version to the current one, and an answer back to the version asked for.
    /// </summary>
    public interface IEpjApiRootDocumentConverter : IEpjApiDocumentConverter
    {
    }
}
