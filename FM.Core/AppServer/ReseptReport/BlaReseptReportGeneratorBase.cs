/*
 * Builds a pre-printed prescription report on top of ReseptReportGeneratorBase, filling the
 * current report item from the prescribed items and the patient's data. AddStaticContent writes
 * the header data once per report: the doctor or patient, the doctor's name and specialities, the
 * organization, the fax header and today's date. It also clears the reimbursement code sets and
 * stores the patient's Helfo applications. Each Add call then merges one item into the current
 * item: distinct reimbursement codes or points, Helfo application sent dates and the latest
 * discharge date. Helfo data is only gathered after AddStaticContent has stored the applications.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Viewer;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    public class BlaReseptReportGeneratorBase<TReportType> : ReseptReportGeneratorBase<TReportType>
        where TReportType : BlaReseptPrePrintedReport, new()
    {
        /// <summary>
        /// Distinct codes from LIB items, joined with commas into the current item each time a new
        /// code arrives.
        /// </summary>
        private HashSet<string> reimbursementCodes = new HashSet<string>();

        /// <summary>
        /// Distinct text after the first dot of non-LIB reimbursement codes.
        /// </summary>
        private HashSet<string> reimbursementPoints = new HashSet<string>();
        /// <summary>
        /// Date parts of Helfo sent dates already written, so each date is listed once.
        /// </summary>
        private HashSet<DateTime> helfoApplicationDates = new HashSet<DateTime>();
        /// <summary>
        /// Built once from the first item that reaches AddDoctorSpecificData and reused for every
        /// later report item.
        /// </summary>
        private ReportText doctorName;

        private ReportText doctorSpeciality;

        protected ReportText orgInfo;

        private ReportText helfoDate;

        /// <summary>
        /// Latest discharge date seen so far, used to keep only the newest date on the report.
        /// </summary>
        private DateTime? latestDischargeDate;

        private IList<HelfoApplication> helfoApplications;

        public BlaReseptReportGeneratorBase(
            PatientItem patientItem,
            IServerConfiguration serverConfiguration,
            IClock clock,
            FaxReseptHeaderInfo faxReseptHeaderInfo,
            IPackageInformationBuilder packageInformationBuilder,
            string wardName,
            IInstitutionInformation institutionInformation)
            : base(patientItem, serverConfiguration, clock, faxReseptHeaderInfo, packageInformationBuilder, wardName, institutionInformation)
        {
            this.condensedMode = true;
        }

        protected override void Add(IVibItemViewer vibItemViewer)
        {
            base.Add(vibItemViewer);

            var reimbursementCode = vibItemViewer.ReimbursementCode;

            // Null or empty codes skip only this block; Helfo and discharge data are still added
            // below.
            if (false == string.IsNullOrEmpty(reimbursementCode))
            {
                if (vibItemViewer.IsLib)
                {
                    // A duplicate code leaves the current item unchanged, so the ICD flag follows
                    // the most recently added new code. The cast assumes every LIB item is a
                    // LibViewerWraper and throws InvalidCastException otherwise.
                    if (false == this.reimbursementCodes.Contains(reimbursementCode))
                    {
                        this.reimbursementCodes.Add(reimbursementCode);
                        var reimbursementCodesStr = string.Join(",", this.reimbursementCodes);
                        var reportText = new ReportText(this.reimbursementCodesArea, reimbursementCodesStr, this.formatter, true);
                        this.currentItem.ReimbursementCodes = reportText.FormattedText;
                        this.currentItem.IsReimbursementAnIcdCode = ((LibViewerWraper)vibItemViewer).ReimbursementType == ReimbursementKodeverkType.ICD;
                    }
                }
                else
                {
                    // For example, "X.123" yields "123", while "X." and codes with no dot add
                    // nothing.
                    var dot = reimbursementCode.IndexOf(".");
                    if (dot >= 0 && reimbursementCode.Length > dot + 1)
                    {
                        var nibCode = reimbursementCode.Substring(dot + 1);
                        if (false == this.reimbursementPoints.Contains(nibCode))
                        {
                            this.reimbursementPoints.Add(nibCode);
                            this.currentItem.ReimbursementPoints = string.Join(",", this.reimbursementPoints);
                        }
                    }
                }
            }

            this.AddHelfoApplicationData(vibItemViewer);
            this.AddDischargeDate(vibItemViewer);
        }

        protected override void AddStaticContent(PatientItem patientItem, IServerConfiguration serverConfiguration, IVibItemViewer firstVibItemOnReport, IInstitutionInformation institutionInformation)
        {
            // RekvLegensNavn is a nullable flag; a missing item, prescription or value counts as
            // false and patient data is used.
            if (firstVibItemOnReport.VibItem?.Prescription?.RekvLegensNavn ?? false)
            {
                this.AddDoctorAsPatientSpecificData(firstVibItemOnReport, true);
            }
            else
            {
                this.AddPatientSpecificData(patientItem, true);
            }

            this.AddDoctorSpecificData(firstVibItemOnReport);

            this.AddOrganizationData();

            this.AddFaxReseptHeader(firstVibItemOnReport.PrescriptionType);
            this.AddPlaceAndDate();
            // Fresh sets are created here, so codes gathered before this call do not carry into
            // the new report.
            this.reimbursementCodes = new HashSet<string>();
            this.reimbursementPoints = new HashSet<string>();

            this.currentItem.ReimbursementBasis = firstVibItemOnReport.ReimbursementBasis;

            this.helfoApplications = patientItem.HelfoApplication;
        }

        private void AddDischargeDate(IVibItemViewer vibItem)
        {
            // Discharge dates count only for these four reimbursement bases; any other basis
            // returns at once.
            if (vibItem.ReimbursementBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3
                && vibItem.ReimbursementBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.C601
                && vibItem.ReimbursementBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.C602
                && vibItem.ReimbursementBasis != CodingSystems.ReimbursementBasisOfMedicalReasons.C604)
            {
                return;
            }

            if (vibItem.DischargeDate.HasValue)
            {
                // Only a strictly later date replaces the stored one, so an equal date keeps the
                // existing text.
                if (!this.latestDischargeDate.HasValue || this.latestDischargeDate.Value < vibItem.DischargeDate.Value)
                {
                    this.latestDischargeDate = vibItem.DischargeDate;
                    this.currentItem.DischargeDate = string.Format("Utskrivningsdato: {0}", vibItem.DischargeDate.Value.ToString("dd.MM.yyyy"));
                }
            }
        }

        protected override void CalculateAdjustments()
        {
            // Caps the prescriptions block at the height the prescriptions area takes without
            // wrapping.
            this.prescriptions.MaxHeight = this.prescriptionsArea.NoWrapHeight;
        }

        protected override ReportText CreateSeparator(int areaWidth)
        {
            ReportArea currentArea = new ReportArea(areaWidth, 1, 1);
            // Integer division at each step: a MaximumWidth of 100 gives 50, then 50 * 670 =
            // 33500, then 33500 / 185 = 181. Halving first drops one from odd widths.
            int actualWidth = (currentArea.MaximumWidth / 2) * 670 / 185;
            // PadLeft yields actualWidth - 1 spaces followed by "#", or just "#" when actualWidth
            // is 1 or less.
            string separatorContent = "#".PadLeft(actualWidth);
            var text = new ReportText(currentArea, null, this.formatter, false);
            text.AppendFormatted(separatorContent, 1);
            return text;
        }

        private void AddDoctorSpecificData(IVibItemViewer vibItemViewer)
        {
            if (this.doctorName == null)
            {
                // A name "A" with HPR id "123" becomes "A, Hpr Id 123"; with a blank id it is just
                // "A", with no trailing comma.
                string hprId = !string.IsNullOrWhiteSpace(vibItemViewer.DoctorHprId) 
                                   ? $"Hpr Id {vibItemViewer.DoctorHprId}" 
                                   : string.Empty;
                var doctorNameAndHprid = $"{vibItemViewer.DoctorName}{(!string.IsNullOrWhiteSpace(hprId) ? ", " : string.Empty)}{hprId}";
                this.doctorName = new ReportText(this.doctorNameArea, doctorNameAndHprid, this.formatter, true);


                string specialityString = null;
                // With null or empty specialities the text stays null, and that null is what the
                // speciality ReportText receives.
                if (vibItemViewer.DoctorSpeciality != null && vibItemViewer.DoctorSpeciality.Any())
                {
                    specialityString = "Spesialist i";
                    var specialityCodes = this.AddSpecialities(vibItemViewer.DoctorSpeciality);
                    specialityString = $"{specialityString} {string.Join(", ", specialityCodes)}";
                }

                this.doctorSpeciality = new ReportText(this.doctorSpecialityArea, specialityString, this.formatter, true);
            }

            // The next line casts currentItem through object to HvitReseptPlainReport, so the
            // report type must be one at runtime or the cast throws.
            this.currentItem.DoctorName = this.doctorName.FormattedText;
            ((HvitReseptPlainReport)(object)this.currentItem).DoctorSpeciality = this.doctorSpeciality.FormattedText;
        }
        /// <summary>
        /// Builds the organization text once, cached in the protected orgInfo, and copies it into
        /// currentItem through the same HvitReseptPlainReport cast. Because the method is virtual,
        /// subclasses can replace it.
        /// </summary>
        protected virtual void AddOrganizationData()
        {
            if (this.orgInfo == null)
            {
                string newOrgNameAndPhone = this.GetOrganizationNameAndPhone();
                string orgAddress = this.GetOrganizationAddress();
                // The first line of the text is the name and phone; the address is appended after
                // it.
                string orgInfoText = newOrgNameAndPhone;
                this.orgInfo = new ReportText(this.orgInfoArea, orgInfoText, this.formatter, true);
                this.orgInfo.Append(orgAddress);
            }

            ((HvitReseptPlainReport)(object)this.currentItem).LocalOrganizationInfo = this.orgInfo.FormattedText;
        }

        private void AddPlaceAndDate()
        {
            // "d" is the short date pattern of the current culture.
            this.currentItem.PlaceAndDate = this.clock.Today.ToString("d");
        }

        private void AddHelfoApplicationData(IVibItemViewer vibItemViewer)
        {
            // With no stored applications, null or empty, the item gets no Helfo data.
            if (null != this.helfoApplications && this.helfoApplications.Any())
            {
                var helfoApplicationsViewer = new HelfoApplicationsViewer(this.helfoApplications, this.clock);

                // The third element of PrescriptionLegemiddelInfo is the vnr value used for the
                // brand-name lookup below.
                var vnr = vibItemViewer.VibItem.PrescriptionLegemiddelInfo.Item3;

                Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatusAndApplicaion = null;

                // first try to get the application by Id
                if (vibItemViewer.VibItem.HelfoApplicationId.HasValue)
                {
                    helfoStatusAndApplicaion = helfoApplicationsViewer.GetApplicationAndStatusById(vibItemViewer.VibItem.HelfoApplicationId.Value);
                }

                // Falls back when the item has no application id or the id lookup found no
                // application. Items that are neither LIB nor NIB keep the result of the id
                // lookup, if any.
                if (helfoStatusAndApplicaion?.Item2 == null)
                {
                    if (vibItemViewer.IsLib)
                    {
                        helfoStatusAndApplicaion = helfoApplicationsViewer.GetLatestHelfoApplicationForBrandname(vnr, vibItemViewer.ReimbursementBasis);
                    }
                    else if (vibItemViewer.IsNib)
                    {
                        helfoStatusAndApplicaion = helfoApplicationsViewer.GetHelfoStatusForNutrition(vibItemViewer.VibItem.Prescription.ReseptDokHandelsvare.ProdGruppe.V, null);
                    }
                }

                // Statuses VnrMissing and NotHelfoApproved add nothing, even when an application
                // was found.
                if (helfoStatusAndApplicaion != null
                        && helfoStatusAndApplicaion.Item1 != HelfoApplicationStatus.VnrMissing
                        && helfoStatusAndApplicaion.Item1 != HelfoApplicationStatus.NotHelfoApproved)
                {
                    // Only the date part of the sent time counts, so two sends on the same day add
                    // one entry.
                    if (helfoStatusAndApplicaion.Item2?.ApplicationInfo.Sent != null)
                    {
                        var helfoSentDate = helfoStatusAndApplicaion.Item2.ApplicationInfo.Sent.Value.Date;
                        if (false == this.helfoApplicationDates.Contains(helfoSentDate))
                        {
                            this.helfoApplicationDates.Add(helfoSentDate);
                            // The new text is the previous formatted text, then ", ", then the new
                            // date, so dates accumulate in the order they are first seen.
                            string previous = "";
                            if (null != this.helfoDate)
                            {
                                previous = $"{this.helfoDate.FormattedText}, ";
                            }

                            this.helfoDate = new ReportText(this.helfoDateArea, $"{previous}{helfoSentDate.ToString("d")}", this.formatter, true);

                            this.currentItem.IsHelfoApplicationSent = true;
                            this.currentItem.DateHelfoApplicationSent = this.helfoDate.FormattedText;
                        }
                    }
                    else if (helfoStatusAndApplicaion.Item2 != null && helfoStatusAndApplicaion.Item2.ApplicationInfo.IsManualApplication)
                    {
                        // A manual application with no sent time still marks the item as sent but
                        // adds no date.
                        this.currentItem.IsHelfoApplicationSent = true;
                    }
                }
            }
        }
    }
}
