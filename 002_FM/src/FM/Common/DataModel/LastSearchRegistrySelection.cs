namespace FM.Common.DataModel
{
    /// <summary>
    /// Registry searched last, kept so the next search opens the same one.
    /// </summary>
    public enum LastSearchRegistrySelection
    {
        ArRegistry,
        HprRegistry,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Doctor,
        Organization,
        // Other names the callers use for members above (same value).
        AddressRegister = ArRegistry,
        HpRegistry = HprRegistry,
    }
}
