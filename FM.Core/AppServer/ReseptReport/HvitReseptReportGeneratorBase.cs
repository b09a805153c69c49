/*
 * Shared layout for white prescription reports. AddStaticContent fills the patient fields (or
 * passes the first item to AddDoctorAsPatientSpecificData), then the doctor, place and date,
 * signature and fax header fields. CalculateAdjustments then sizes the prescriptions area from the
 * rows that static text takes beyond its no-wrap height. Each text is built once, while still
 * null, from the first item it sees, and its formatted text is copied onto currentItem on every
 * call. Subclasses replace area sizes and the height calculation.
 */
using FM.Common;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.ClientServerApi;

namespace FM.Core.AppServer.ReseptReport
{
    public class HvitReseptReportGeneratorBase<TReportType> : ReseptReportGeneratorBase<TReportType>
        where TReportType : FM.Common.ClientServerApi.Printing.ReseptReport, new()
    {
        protected ReportArea placeAndDateArea;
        protected ReportArea signatureArea;
        /// <summary>
        /// These stay null until their Add method first runs. CalculateAdjustments dereferences
        /// placeAndDate and signature directly, so AddStaticContent must run before it.
        /// </summary>
        protected ReportText placeAndDate;
        protected ReportText signature;
        protected ReportText doctorHprId;
        protected ReportText prescriberRole;

        public HvitReseptReportGeneratorBase(
            PatientItem patientItem, IServerConfiguration serverConfiguration, IClock clock,
            FaxReseptHeaderInfo faxReseptHeaderInfo,
            IPackageInformationBuilder packageInformationBuilder, string name,
            IInstitutionInformation institutionInformation)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, name, institutionInformation)
        {
            doctorHprIdArea      = new ReportArea(22, 1, 1);
            // At font weight 1.27 the 8 widths hold about 6.3 "M" widths, and one formatted line
            // counts as two rows, the ceiling of 1.27.
            prescriberRoleArea   = new ReportArea(8, 1, 1.27m);
        }

        protected override void AddStaticContent(PatientItem patientItem, 
                                                 IServerConfiguration serverConfiguration,
                                                 IVibItemViewer firstVibItemOnReport,
                                                 IInstitutionInformation institutionInformation)
        {
            // A missing prescription or flag counts as false, so the usual patient data is used.
            var prescriptionName = firstVibItemOnReport.VibItem?.Prescription?.RekvLegensNavn ?? false;
            // When RekvLegensNavn is true, the first item goes to AddDoctorAsPatientSpecificData
            // instead of patientItem going to AddPatientSpecificData.
            if (prescriptionName)
            {
                AddDoctorAsPatientSpecificData(firstVibItemOnReport);
            }
            else
            {
                AddPatientSpecificData(patientItem);
            }
            // The order sets which fields exist before CalculateAdjustments reads their
            // HeightAdjustment.
            AddDoctorSpecificData(firstVibItemOnReport);
            AddPlaceAndDate(institutionInformation);
            AddSignature(firstVibItemOnReport);
            // faxHeader is read with ?. in every CalculateAdjustments, so it is treated as
            // optional.
            AddFaxReseptHeader(firstVibItemOnReport.PrescriptionType);
        }

        protected override void CalculateAdjustments()
        {
            // Default calculation: only patient, place and date, signature and an optional fax
            // header take rows from the prescriptions area.
            var staticHeight = this.patientName.HeightAdjustment + this.patientDetail.HeightAdjustment + this.placeAndDate.HeightAdjustment + this.signature.HeightAdjustment + (this.faxHeader?.HeightAdjustment ?? 0);
            // Example: if the patient name wraps one row past its no-wrap height and there is no
            // fax header, MaxHeight is NoWrapHeight - 1.
            this.prescriptions.MaxHeight = prescriptions.Area.NoWrapHeight - staticHeight;
        }

        private void AddSignature(IVibItemViewer firstVibItemOnReport)
        {
            if (signature == null)
            {
                // The signature is the first item's doctor name, and later items reuse it.
                signature = new ReportText(signatureArea, firstVibItemOnReport.DoctorName, formatter);
            }

            currentItem.Signature = signature.FormattedText;
        }

        protected virtual void AddDoctorSpecificData(IVibItemViewer vibItemViewer)
        {
            // The HPR id and prescriber role each come from the first item passed in. The plain
            // generator's override calls this before building its own doctor fields.
            if (doctorHprId == null)
            {
                // A null DoctorHprId interpolates as empty, which leaves "Hpr Id " with nothing
                // after it.
                var hprString = $"Hpr Id {vibItemViewer.DoctorHprId}";
                doctorHprId = new ReportText(doctorHprIdArea, hprString, formatter);
            }

            if (prescriberRole == null)
            {
                // The trailing space is part of the role text and counts toward its width.
                var prescriberString = $"{vibItemViewer.PrescriberRole} ";
                prescriberRole = new ReportText(prescriberRoleArea, prescriberString, formatter);
            }

            currentItem.DoctorHprId = doctorHprId.FormattedText;
            currentItem.PrescriberRole = prescriberRole.FormattedText;
        }

        protected void AddPlaceAndDate(IInstitutionInformation institutionInformation)
        {
            if (placeAndDate == null)
            {
                // The "d" short date pattern follows the current culture of the thread.
                var today = clock.Today.ToString("d");
                // A null City still yields text, starting with ", " before the date.
                var placeAndDateString = $"{institutionInformation.GetCurrentInstitution().City}, {today}";
                placeAndDate = new ReportText(placeAndDateArea, placeAndDateString, formatter);
            }

            currentItem.PlaceAndDate = placeAndDate.FormattedText;
        }
    }
}
