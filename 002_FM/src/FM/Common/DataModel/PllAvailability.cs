namespace FM.Common.DataModel
{
    /// <summary>
    /// Who may use PLL: nobody, selected users, or everyone.
    /// </summary>
    public enum PllAvailability
    {
        Disabled,
        User,
        All,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Eresept,
        No,
        PllAlwaysUse,
        None,
        UserConfigurable,
        Inactive,
        NoAvailability,
    }
}
