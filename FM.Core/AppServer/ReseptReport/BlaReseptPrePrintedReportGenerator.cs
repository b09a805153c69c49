/*
 * Configures the pre-printed variant of the BLA prescription report generator with its own
 * ReportArea values for each area. It also overrides how the organization text is attached to each
 * report item, so the address is formatted only once and then reused.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    public class BlaReseptPrePrintedReportGenerator : BlaReseptReportGeneratorBase<BlaReseptPrePrintedReport>
    {
        public BlaReseptPrePrintedReportGenerator(PatientItem patientItem, IServerConfiguration serverConfiguration, IClock clock, FaxReseptHeaderInfo faxReseptHeaderInfo, IPackageInformationBuilder packageInformationBuilder, string wardName, IInstitutionInformation institutionInformation)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, wardName, institutionInformation)
        {
            // Apart from the fax header (.91), every area here uses a third argument of 1.0,
            // unlike the smaller values in the plain variant.
            patientNameArea = new ReportArea(25, 1, 1.0m);
            patientDetailArea = new ReportArea(25, 2, 1.0m);
            prescriptionsArea = new ReportArea(30, 22, 1.0m);

            faxHeaderArea = new ReportArea(17, 2, .91m);
            doctorNameArea = new ReportArea(23, 1, 1.0m);
            doctorSpecialityArea = new ReportArea(23, 1, 1.0m);
            orgInfoArea = new ReportArea(23, 2, 1.00m);
            reimbursementCodesArea = new ReportArea(19, 1, 1.00m);
            helfoDateArea = new ReportArea(12, 1, 1.00m);
        }

        protected override void AddOrganizationData()
        {
            // orgInfo is built only on the first call, so the address lookup and formatting run
            // once and every later item gets the same text.
            if (orgInfo == null)
            {
                string organizationAddress = GetOrganizationAddress();
                orgInfo = new ReportText(orgInfoArea, organizationAddress, this.formatter, true);
            }

            // This runs on every call, including when orgInfo already exists, so each current item
            // receives the cached formatted text.
            currentItem.LocalOrganizationInfo = orgInfo.FormattedText;
        }
    }
}
