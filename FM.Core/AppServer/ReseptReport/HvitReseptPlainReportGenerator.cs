/*
 * Builds the doctor, organization and size parts of a plain white prescription report on top of
 * the base generator. AddStaticContent runs the base step and then adds the doctor and
 * organization blocks. These ReportText objects are built on the first call only and then cached,
 * so later items reuse the first item's text. CalculateAdjustments reads those cached blocks, so
 * AddStaticContent must have run before it. It turns header overflow into the line limit for
 * prescriptions.
 */
using System;
using System.Linq;
using FM.Common;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.ClientServerApi;

namespace FM.Core.AppServer.ReseptReport
{
    public class HvitReseptPlainReportGenerator : HvitReseptReportGeneratorBase<HvitReseptPlainReport>
    {
        private ReportText doctorName;
        private ReportText doctorSpeciality;
        private ReportText orgInfo;
        private readonly string organizationName;

        public HvitReseptPlainReportGenerator(
            PatientItem patientItem, 
            IServerConfiguration serverConfiguration, 
            IClock clock, 
            FaxReseptHeaderInfo faxReseptHeaderInfo,
            IPackageInformationBuilder packageInformationBuilder, 
            string organizationName,
            IInstitutionInformation institutionInformation)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, organizationName, institutionInformation)
        {
            // Widths count 'M' widths and heights count lines. The 1.27 weight is the formatter's
            // size scale, so names fit fewer characters per line and each line counts as 1.27
            // lines, rounded up.
            this.doctorNameArea = new ReportArea(maximumWidth: 15, noWrapHeight: 2, fontWeight: 1.27m);
            this.doctorSpecialityArea = new ReportArea(22, 1, 1);
            this.orgInfoArea = new ReportArea(23, 3, 1);
            this.placeAndDateArea = new ReportArea(47, 1, 1);
            this.faxHeaderArea = new ReportArea(47, 1, 1);
            this.patientNameArea = new ReportArea(47, 2, fontWeight: 1.27m);
            this.patientDetailArea = new ReportArea(47, 2, 1);
            this.signatureArea = new ReportArea(47, 1, 1);
            this.prescriptionsArea = new ReportArea(47, 37, 1);
            this.organizationName = organizationName;
        }

        protected override void AddStaticContent(PatientItem patientItem,
                                                 IServerConfiguration serverConfiguration,
                                                 IVibItemViewer firstVibItemOnReport,
                                                 IInstitutionInformation institutionInformation)
        {
            base.AddStaticContent(patientItem, serverConfiguration, firstVibItemOnReport, institutionInformation);
            AddDoctorSpecificData(firstVibItemOnReport);
            AddOrganizationData(serverConfiguration, institutionInformation);
        }

        protected override void CalculateAdjustments()
        {
            // The doctor blocks stack in one column, each clamped at zero so a short one frees no
            // space. The larger of that column and the unclamped organization overflow wins. The
            // lower blocks count as they are, so an empty one-line block gives back 1. Example:
            // doctor name takes 3 lines in 2 (+1), organization takes 4 in 3 (+1), the rest are
            // exact, so the result is 1.
            var staticHeight =
                Math.Max(Math.Max(doctorName.HeightAdjustment, 0)
                         + Math.Max(this.doctorSpeciality.HeightAdjustment, 0)
                         + Math.Max(this.doctorHprId.HeightAdjustment, 0),
                         this.orgInfo.HeightAdjustment)
                + this.patientName.HeightAdjustment
                + this.patientDetail.HeightAdjustment
                + this.placeAndDate.HeightAdjustment
                + this.signature.HeightAdjustment;
            
            // With that example and a 37-line area, prescriptions get 36 lines.
            this.prescriptions.MaxHeight = prescriptions.Area.NoWrapHeight - staticHeight;
        }

        protected override void AddDoctorSpecificData(IVibItemViewer vibItemViewer)
        {
            base.AddDoctorSpecificData(vibItemViewer);
            // Built only once, from the first item's doctor; later items reuse this text.
            if (doctorName == null)
            {
                doctorName = new ReportText(this.doctorNameArea, vibItemViewer.DoctorName, this.formatter);
                
                string specialityLine = null;
                // Specialities A and B give 'Spesialist i A, B'. With none, the text stays null
                // and counts 0 lines, and its -1 adjustment is clamped away in
                // CalculateAdjustments.
                if (vibItemViewer.DoctorSpeciality != null && vibItemViewer.DoctorSpeciality.Any())
                {
                    specialityLine = $"Spesialist i {string.Join(", ", vibItemViewer.DoctorSpeciality)}";
                }

                doctorSpeciality = new ReportText(this.doctorSpecialityArea, specialityLine, this.formatter);
            }

            currentItem.DoctorName = doctorName.FormattedText;
            currentItem.DoctorSpeciality = doctorSpeciality.FormattedText;
        }

        private void AddOrganizationData(IServerConfiguration serverConfiguration, 
                                         IInstitutionInformation institutionInformation)
        {
            if (orgInfo == null)
            {
                // Hospitals show the organization name plus the department; others show only the
                // institution name.
                if (serverConfiguration.LocalOrganizationIsHospital)
                {
                    SetOrganizationDetailsForHospital(institutionInformation);
                }
                else
                {
                    SetOrganizationDetailsForNonHospital(institutionInformation);
                }
            }

            currentItem.LocalOrganizationInfo = orgInfo.FormattedText;
        }

        private void SetOrganizationDetailsForHospital(IInstitutionInformation institutionInformation)
        {
            var departmentName = institutionInformation.GetCurrentInstitution().Name;
            // Organization X with department Y gives 'X, Y'; a null or empty department gives just
            // 'X'.
            var fullName = $"{organizationName}{(!string.IsNullOrWhiteSpace(departmentName) ? ", " : string.Empty)}{departmentName}";
            this.orgInfo = new ReportText(
                orgInfoArea,
                fullName,
                formatter);
            GetCommonOrganizationDetails(institutionInformation);
        }

        private void SetOrganizationDetailsForNonHospital(IInstitutionInformation institutionInformation)
        {
            this.orgInfo = new ReportText(
                orgInfoArea,
                institutionInformation.GetCurrentInstitution().Name,
                formatter);
            GetCommonOrganizationDetails(institutionInformation);
        }

        private void GetCommonOrganizationDetails(IInstitutionInformation institutionInformation)
        {
            // Each Append starts its own lines. This block has no height limit, so its extra lines
            // become overflow in CalculateAdjustments.
            var address = GetOrganizationAddress();
            if (!string.IsNullOrWhiteSpace(address)) { orgInfo.Append(address); }

            var phoneNumber = institutionInformation.GetCurrentInstitution().PhoneNumber;
            if (!string.IsNullOrWhiteSpace(phoneNumber)) { orgInfo.Append($"Telefon {phoneNumber}"); }
        }
    }
}
