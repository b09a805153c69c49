/*
 * Which registry or kind of entity the last search used.
 */
namespace FM.Common.DataModel
{
    public enum LastSearchRegistrySelection
    {
        ArRegistry,
        HprRegistry,
        AddressRegister,
        HpRegistry,
        Doctor,
        Organization
    }
}
