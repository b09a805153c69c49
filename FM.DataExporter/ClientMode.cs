/*
 * The two states of the client: authenticating, then exporting data.
 */
namespace FM.DataExporter
{
    public enum ClientMode
    {
        Authentication,
        ExportData
    }
}
