namespace FM.Common.DataModel
{
    /// <summary>
    /// Level of an organisation tree node.
    /// </summary>
    public enum NodeType
    {
        Institution,
        Avdeling,
        Post,
        Other,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Unknown,
        Department,
        Organization,
        Virksomhet,
    }
}
