namespace FM.Common.DataModel
{
    /// <summary>
    /// ICD-10 codes (7435) that a reimbursement paragraph may refer to.
    /// </summary>
    public interface IIcd10RefhjemmelCodes : ICodingSystem<CodedValue>
    {
    }
}
