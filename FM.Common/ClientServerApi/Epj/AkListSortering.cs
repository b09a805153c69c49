/*
 * A plain enum numbered from zero, so InrDate is the default sort order.
 */
namespace FM.Common.ClientServerApi.Epj
{
    public enum AkListSortering
    {
        InrDate,
        InrControlDate,
        PatientName,
        DosingDate,
        ControlDate
    }
}
