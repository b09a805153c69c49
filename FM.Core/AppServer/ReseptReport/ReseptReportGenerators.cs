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

namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// The generator of each form WcfPrintService asks for (it splits the combined types into
    /// their forms first). The Slv form has no generator among the parts.
    /// </summary>
    public class ReseptReportGeneratorProvider : IReseptReportGeneratorProvider
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly IClock clock;
        private readonly IPackageInformationBuilder packageInformationBuilder;
        private readonly IInstitutionInformation institutionInformation;

        public ReseptReportGeneratorProvider(IServerConfiguration serverConfiguration, IClock clock, IPackageInformationBuilder packageInformationBuilder, IInstitutionInformation institutionInformation)
        {
            this.serverConfiguration = serverConfiguration;
            this.clock = clock;
            this.packageInformationBuilder = packageInformationBuilder;
            this.institutionInformation = institutionInformation;
        }

        public IReseptReportGenerator GetReportGenerator(ReseptReportType reportType, PatientItem patientItem, FaxReseptHeaderInfo faxReseptHeaderInfo, string organizationName)
        {
            switch (reportType)
            {
                case ReseptReportType.WhitePlain:
                    return new HvitReseptPlainReportGenerator(patientItem, this.serverConfiguration, this.clock, faxReseptHeaderInfo, this.packageInformationBuilder, organizationName, this.institutionInformation);
                case ReseptReportType.WhitePrePrinted:
                    return new HvitReseptPrePrintedReportGenerator(patientItem, this.serverConfiguration, this.clock, faxReseptHeaderInfo, this.packageInformationBuilder, organizationName, this.institutionInformation);
                case ReseptReportType.BluePlain:
                    return new BlaReseptPlainReportGenerator(patientItem, this.serverConfiguration, this.clock, faxReseptHeaderInfo, this.packageInformationBuilder, organizationName, this.institutionInformation);
                case ReseptReportType.BluePrePrinted:
                    return new BlaReseptPrePrintedReportGenerator(patientItem, this.serverConfiguration, this.clock, faxReseptHeaderInfo, this.packageInformationBuilder, organizationName, this.institutionInformation);
                default:
                    throw new NotSupportedException($"No generator for the prescription form {reportType}.");
            }
        }
    }
}
