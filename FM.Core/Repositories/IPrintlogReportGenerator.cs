/*
 * Turns serialized report data into a formatted report string.
 */
namespace FM.Core.Repositories
{
    public interface IPrintlogReportGenerator
    {
        string FormatReport(string serializedReportData);
    }
}
