namespace FM.Common.DataModel.DocumentConverter
{
    /// <summary>
    /// The converter at the root of the chain: it brings a document of any known version to the
    /// current one. Callers take it by this name so the container gives them the root converter.
    /// </summary>
    public interface IRootDocumentConverter : IDocumentConverter
    {
    }
}
