using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// The prescription forms WcfPrintService prints: white, blue (reimbursed) and A (narcotics)
    /// blue forms on plain or pre-printed paper, the Slv form, and the combinations where one
    /// prescription gives both an Slv form and a blue form.
    /// </summary>
    public enum ReseptReportType
    {
        WhitePlain,
        WhitePrePrinted,
        BluePlain,
        BluePrePrinted,
        ABluePlain,
        ABluePrePrinted,
        Slv,
        SlvBluePlain,
        SlvBluePrePrinted,
        SlvABluePlain,
        SlvABluePrePrinted
    }

    /// <summary>
    /// Lays out the prescriptions added to it on forms of one type; Reports holds the filled forms.
    /// </summary>
    public interface IReseptReportGenerator
    {
        void AddItem(IVibItemViewer vibItemViewer);

        IEnumerable<FM.Common.ClientServerApi.Printing.ReseptReport> Reports { get; }
    }

    /// <summary>
    /// A new generator for forms of the given type, for the patient, fax header and ward given.
    /// </summary>
    public interface IReseptReportGeneratorProvider
    {
        IReseptReportGenerator GetReportGenerator(ReseptReportType reportType, PatientItem patientItem, FaxReseptHeaderInfo faxReseptHeaderInfo, string organizationName);
    }

    /// <summary>
    /// The viewer the reports read a prescription through.
    /// </summary>
    public interface IVibItemViewerProvider
    {
        IVibItemViewer GetViewer(VibItem vibItem);
    }
}
