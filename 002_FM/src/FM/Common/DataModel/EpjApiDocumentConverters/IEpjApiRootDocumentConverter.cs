namespace FM.Common.DataModel.EpjApiDocumentConverters
{
    /// <summary>
    /// The converter at the root of the patient-record API chain, taken by this name so the
    /// container gives callers the root converter.
    /// </summary>
    public interface IEpjApiRootDocumentConverter : IEpjApiDocumentConverter
    {
    }
}
