namespace FM.Common.DataModel
{
    /// <summary>
    /// Undefined is the zero value, so an unset field reads as Undefined.
    /// </summary>
    public enum MedicationType
    {
        Undefined,
        Pakning,
        Merkevare,
        Virkestoff,
        FreeText,
        Blanding
    }
}
