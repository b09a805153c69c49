namespace FM.Common.DataModel
{
    /// <summary>
    /// ICPC-2 codes (7434) that a reimbursement paragraph may refer to.
    /// </summary>
    public interface IIcpcRefhjemmelCodes : ICodingSystem<CodedValue>
    {
    }
}
