namespace FM.Common.DataModel.DocumentConverter
{
    /// <summary>
    /// Brings a message document of any older version up to the version the program works with.
    /// </summary>
    public interface IRootDocumentConverter : IDocumentConverter
    {
    }
}
