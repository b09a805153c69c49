/*
 * A plain enum numbered from zero, so an unset list type reads as Unsigned.
 */
namespace FM.Common.ClientServerApi.Epj
{
    public enum AkListType
    {
        Unsigned,
        ControlDate,
        Temporal
    }
}
