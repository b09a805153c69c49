/*
 * Enumerates external link address types, each with an explicit integer value.
 */
namespace FM.Common.ClientServerApi
{
    public enum ExternalLinkAddressTypes
    {
        /// <summary>
        /// Explicit values keep each member's number fixed if members are reordered.
        /// </summary>
        NorskLegemiddelhandbok = 0,
        Relis = 1,
        NorskElektroniskLegehandbok = 2,
        Felleskatalog = 3
    }
}
