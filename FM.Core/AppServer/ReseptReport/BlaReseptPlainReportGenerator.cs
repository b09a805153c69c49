/*
 * Configures the plain (not pre-printed) variant of the BLA prescription report generator. It
 * passes every dependency unchanged to the shared generic base and assigns its own ReportArea
 * values to each layout area the base works with.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    public class BlaReseptPlainReportGenerator : BlaReseptReportGeneratorBase<BlaReseptPlainReport>
    {
        public BlaReseptPlainReportGenerator(PatientItem patientItem, IServerConfiguration serverConfiguration, IClock clock, FaxReseptHeaderInfo faxReseptHeaderInfo, IPackageInformationBuilder packageInformationBuilder, string wardName, IInstitutionInformation institutionInformation1)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, wardName, institutionInformation1)
        {
            // The patient and prescription areas use a third argument of 1.0, while the fax
            // header, doctor, organization, reimbursement and date areas below use smaller values
            // between .73 and .91.
            patientNameArea = new ReportArea(31, 1, 1.0m);
            patientDetailArea = new ReportArea(31, 2, 1.0m);
            // Compared with the pre-printed variant, this area has a larger first argument (37 vs
            // 30) but half the second (11 vs 22).
            prescriptionsArea = new ReportArea(37, 11, 1m);

            faxHeaderArea = new ReportArea(23, 2, .73m);
            doctorNameArea = new ReportArea(31, 1, .81m);
            doctorSpecialityArea = new ReportArea(31, 1, .81m);
            orgInfoArea = new ReportArea(31, 2, .81m);
            reimbursementCodesArea = new ReportArea(29, 1, .91m);
            helfoDateArea = new ReportArea(17, 1, .91m);
        }
    }
}
