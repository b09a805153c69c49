namespace FM.Common.DataModel
{
    /// <summary>
    /// Marks the trade goods (Brystprotese, Naringsmiddel, MedForbMatr) that can be prescribed, so
    /// the prescription builder can tell them from medicines.
    /// </summary>
    public interface IPrescribableHandelsvare
    {
    }
}
