/*
 * Kinds of organisational node; Avdeling and Department are separate values, as are Institution
 * and Virksomhet.
 */
namespace FM.Common.DataModel
{
    public enum NodeType
    {
        Institution,
        Avdeling,
        Post,
        Other,
        Unknown,
        Department,
        Organization,
        Virksomhet
    }
}
