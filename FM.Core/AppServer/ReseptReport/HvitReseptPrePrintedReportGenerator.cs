/*
 * Lays out a white prescription on a pre-printed form. The constructor replaces the text areas
 * with ones 21 "M" widths wide and gives prescriptions 22 rows, and CalculateAdjustments takes the
 * rows used by static text beyond its no-wrap height out of those 22.
 */
using FM.Common;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.ClientServerApi;

namespace FM.Core.AppServer.ReseptReport
{
    public class HvitReseptPrePrintedReportGenerator : HvitReseptReportGeneratorBase<HvitReseptPrePrintedReport>
    {
        public HvitReseptPrePrintedReportGenerator(
            PatientItem patientItem, 
            IServerConfiguration serverConfiguration, 
            IClock clock, 
            FaxReseptHeaderInfo faxReseptHeaderInfo,
            IPackageInformationBuilder packageInformationBuilder, 
            string name,
            IInstitutionInformation institutionInformation)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, name, institutionInformation)
        {
            // These run after the base constructor, so doctorHprIdArea and prescriberRoleArea keep
            // the base sizes and only these areas change.
            this.placeAndDateArea = new ReportArea(21, 1, 1);
            this.faxHeaderArea = new ReportArea(21, 2, 1);
            this.patientNameArea = new ReportArea(21, 2, fontWeight: 1.27m);
            this.patientDetailArea = new ReportArea(21, 2, 1);
            this.signatureArea = new ReportArea(21, 1, 1);
            this.prescriptionsArea = new ReportArea(21, 22, 1);
        }

        protected override void CalculateAdjustments()
        {
            // Here a fax header takes one row more than its adjustment, and its absence gives back
            // two rows to the prescriptions area; the HPR id adjustment counts fully.
            var staticHeight = patientName.HeightAdjustment + patientDetail.HeightAdjustment + placeAndDate.HeightAdjustment + signature.HeightAdjustment + (faxHeader?.HeightAdjustment + 1 ?? -2) + doctorHprId.HeightAdjustment;
            // Example: with no fax header and every other adjustment at zero, staticHeight is -2,
            // so prescriptions get 22 + 2 = 24 rows.
            this.prescriptions.MaxHeight = prescriptions.Area.NoWrapHeight - staticHeight;
        }
    }
}
