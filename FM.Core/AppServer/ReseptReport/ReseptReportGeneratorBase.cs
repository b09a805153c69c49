using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// Fills prescription forms of one type: each prescription added goes on the current form,
    /// between separators, while it fits in the form's prescriptions area; one that does not fit
    /// starts a new form. A new form first gets the content every form repeats (patient, doctor,
    /// organisation; AddStaticContent), then the room that leaves for prescriptions
    /// (CalculateAdjustments). The derived generators set the areas of their form.
    /// </summary>
    public abstract class ReseptReportGeneratorBase<TReportType> : IReseptReportGenerator
        where TReportType : FM.Common.ClientServerApi.Printing.ReseptReport, new()
    {
        protected readonly IClock clock;
        protected readonly ReportTextFormatter formatter = new ReportTextFormatter();
        protected readonly IPackageInformationBuilder packageInformationBuilder;

        private readonly PatientItem patientItem;
        private readonly IServerConfiguration serverConfiguration;
        private readonly FaxReseptHeaderInfo faxReseptHeaderInfo;
        private readonly string organizationName;
        private readonly IInstitutionInformation institutionInformation;
        private readonly List<FM.Common.ClientServerApi.Printing.ReseptReport> reports = new List<FM.Common.ClientServerApi.Printing.ReseptReport>();

        /// <summary>
        /// Leaves out the blank lines inside a prescription (the blue forms have little room).
        /// </summary>
        protected bool condensedMode;

        protected TReportType currentItem;

        protected ReportText prescriptions;
        protected ReportText patientName;
        protected ReportText patientDetail;
        protected ReportText faxHeader;

        protected ReportArea prescriptionsArea;
        protected ReportArea patientNameArea;
        protected ReportArea patientDetailArea;
        protected ReportArea doctorNameArea;
        protected ReportArea doctorSpecialityArea;
        protected ReportArea doctorHprIdArea;
        protected ReportArea prescriberRoleArea;
        protected ReportArea orgInfoArea;
        protected ReportArea reimbursementCodesArea;
        protected ReportArea helfoDateArea;
        protected ReportArea faxHeaderArea;

        protected ReseptReportGeneratorBase(
            PatientItem patientItem,
            IServerConfiguration serverConfiguration,
            IClock clock,
            FaxReseptHeaderInfo faxReseptHeaderInfo,
            IPackageInformationBuilder packageInformationBuilder,
            string organizationName,
            IInstitutionInformation institutionInformation)
        {
            this.patientItem = patientItem;
            this.serverConfiguration = serverConfiguration;
            this.clock = clock;
            this.faxReseptHeaderInfo = faxReseptHeaderInfo;
            this.packageInformationBuilder = packageInformationBuilder;
            this.organizationName = organizationName;
            this.institutionInformation = institutionInformation;
        }

        public IEnumerable<FM.Common.ClientServerApi.Printing.ReseptReport> Reports => this.reports;

        public void AddItem(IVibItemViewer vibItemViewer)
        {
            var text = new ReportText(this.prescriptionsArea, this.PrescriptionText(vibItemViewer), this.formatter);
            var separator = this.CreateSeparator(this.prescriptionsArea.MaximumWidth);
            if (this.currentItem == null || !this.prescriptions.CanAppend(text.CurrentHeight + separator.CurrentHeight))
            {
                this.StartNewReport(vibItemViewer);
            }

            if (this.prescriptions.CanAppend(text.CurrentHeight + separator.CurrentHeight))
            {
                this.prescriptions.AppendFormatted(text.FormattedText, text.CurrentHeight);
            }
            else
            {
                // Longer than a whole form: what fits is printed.
                this.prescriptions.Append(text.FormattedText);
            }

            this.prescriptions.AppendFormatted(separator.FormattedText, separator.CurrentHeight);
            this.currentItem.Prescriptions = this.prescriptions.FormattedText;
            this.Add(vibItemViewer);
        }

        /// <summary>
        /// Records the prescription on the current form; the derived forms add what they print per
        /// prescription (reimbursement codes, Helfo dates...).
        /// </summary>
        protected virtual void Add(IVibItemViewer vibItemViewer)
        {
            this.currentItem.VibItems.Add(vibItemViewer.VibItem);
            this.currentItem.VibItemNames.Add(vibItemViewer.Name);
        }

        protected abstract void AddStaticContent(PatientItem patientItem, IServerConfiguration serverConfiguration, IVibItemViewer firstVibItemOnReport, IInstitutionInformation institutionInformation);

        /// <summary>
        /// Sets prescriptions.MaxHeight: the rows of the prescriptions area the static content
        /// leaves.
        /// </summary>
        protected abstract void CalculateAdjustments();

        /// <summary>
        /// The line between two prescriptions: a # at the right edge of the area.
        /// </summary>
        protected virtual ReportText CreateSeparator(int areaWidth)
        {
            var area = new ReportArea(areaWidth, 1, decimal.One);
            var text = new ReportText(area, null, this.formatter, false);
            text.AppendFormatted("#".PadLeft(area.MaximumWidth / 2 * 670 / 185), 1);
            return text;
        }

        /// <summary>
        /// "Rp. name No package." (for Slv also producer and active ingredients), "Dssn. use." and
        /// the dosage, reiterations, a reservation against substitution, and for Slv the reason.
        /// </summary>
        protected virtual string PrescriptionText(IVibItemViewer vibItemViewer)
        {
            var blank = this.condensedMode ? null : string.Empty;
            var lines = new List<string> { blank };
            var amount = !string.IsNullOrWhiteSpace(vibItemViewer.PackageSize)
                ? $" No {vibItemViewer.PackageSize}"
                : !string.IsNullOrWhiteSpace(vibItemViewer.Amount) ? $" {vibItemViewer.Amount} {vibItemViewer.Unit}".TrimEnd() : string.Empty;
            lines.Add($"Rp. {vibItemViewer.Name}{amount}.");
            if (vibItemViewer.HasSlvApplication)
            {
                lines.Add($"Produsent: {vibItemViewer.Producer}.");
                lines.Add($"Virkestoff: {vibItemViewer.ActiveIngredients}.");
            }

            lines.Add(blank);
            lines.Add(string.IsNullOrWhiteSpace(vibItemViewer.Application) ? "Dssn." : $"Dssn. {vibItemViewer.Application}.");
            if (!string.IsNullOrWhiteSpace(vibItemViewer.Dssn))
            {
                lines.Add($"{vibItemViewer.Dssn}.");
            }

            if (vibItemViewer.ReIteration > 0)
            {
                lines.Add($"Reit. {vibItemViewer.ReIteration}");
            }

            if (!vibItemViewer.CanDoGenericSubstitution)
            {
                lines.Add("Reservert mot bytte.");
            }

            if (vibItemViewer.HasSlvApplication && !string.IsNullOrWhiteSpace(vibItemViewer.Reason))
            {
                lines.Add(blank);
                lines.Add($"Begrunnelse: {vibItemViewer.Reason}");
            }

            lines.Add(blank);
            return string.Join("\n", lines.Where(x => x != null));
        }

        /// <summary>
        /// Patient name, and identity number (gender) over the address.
        /// </summary>
        protected void AddPatientSpecificData(PatientItem patient, bool fixedHeight = false)
        {
            var details = new StringBuilder();
            details.Append(patient.Patient?.IdentityText);
            if (!string.IsNullOrWhiteSpace(patient.Patient?.GenderText))
            {
                details.Append($" ({patient.Patient.GenderText})");
            }

            var address = patient.Patient?.Address;
            if (address != null)
            {
                details.Append($"\n{JoinAddress(address.StreetAdr, address.PostalCode, address.City)}");
            }

            this.SetPatient(patient.FullName, details.ToString(), fixedHeight);
        }

        /// <summary>
        /// A prescription in the doctor's own name: the doctor and the organisation's address take
        /// the patient's place.
        /// </summary>
        protected void AddDoctorAsPatientSpecificData(IVibItemViewer vibItemViewer, bool fixedHeight = false)
        {
            this.SetPatient(vibItemViewer.DoctorName, this.GetOrganizationAddress(), fixedHeight);
        }

        /// <summary>
        /// The recipient of a fax prescription at the top of the form; nothing for other types.
        /// </summary>
        protected void AddFaxReseptHeader(CodedString prescriptionType)
        {
            if (this.faxReseptHeaderInfo == null || prescriptionType != CodingSystems.PrescriptionType.FaxPrescription)
            {
                return;
            }

            var header = $"Faks til {this.faxReseptHeaderInfo.RecipientName}, faksnummer {this.faxReseptHeaderInfo.RecipientFaxNumer}";
            this.faxHeader = new ReportText(this.faxHeaderArea, header, this.formatter);
            this.currentItem.FaxReseptHeader = this.faxHeader.FormattedText;
        }

        /// <summary>
        /// "street, postal code city" of the institution the call is made for.
        /// </summary>
        protected string GetOrganizationAddress()
        {
            var institution = this.institutionInformation.GetCurrentInstitution();
            return institution == null ? null : JoinAddress(institution.StreetAddress, institution.PostalCode, institution.City);
        }

        /// <summary>
        /// "Telefon number", or null when the institution has no number.
        /// </summary>
        protected string GetOrganizationPhone()
        {
            var phone = this.institutionInformation.GetCurrentInstitution()?.PhoneNumber;
            return string.IsNullOrWhiteSpace(phone) ? null : $"Telefon {phone}";
        }

        /// <summary>
        /// The organisation (the ward the forms are for, else the institution), then its phone.
        /// </summary>
        protected string GetOrganizationNameAndPhone()
        {
            var name = !string.IsNullOrWhiteSpace(this.organizationName) ? this.organizationName : this.institutionInformation.GetCurrentInstitution()?.Name;
            var phone = this.GetOrganizationPhone();
            return string.IsNullOrWhiteSpace(phone) ? name : $"{name}, {phone}";
        }

        /// <summary>
        /// The specialities to print: each once, in the order given.
        /// </summary>
        protected IEnumerable<string> AddSpecialities(IEnumerable<string> specialities)
        {
            return specialities.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
        }

        private void StartNewReport(IVibItemViewer firstVibItemOnReport)
        {
            this.currentItem = new TReportType { VibItems = new List<VibItem>(), VibItemNames = new List<string>() };
            this.reports.Add(this.currentItem);
            this.prescriptions = new ReportText(this.prescriptionsArea, null, this.formatter);
            this.AddStaticContent(this.patientItem, this.serverConfiguration, firstVibItemOnReport, this.institutionInformation);
            this.CalculateAdjustments();
            var separator = this.CreateSeparator(this.prescriptionsArea.MaximumWidth);
            this.prescriptions.AppendFormatted(separator.FormattedText, separator.CurrentHeight);
        }

        private void SetPatient(string name, string details, bool fixedHeight)
        {
            this.patientName = new ReportText(this.patientNameArea, name, this.formatter, fixedHeight);
            this.patientDetail = new ReportText(this.patientDetailArea, details, this.formatter, fixedHeight);
            this.currentItem.PatientName = this.patientName.FormattedText;
            this.currentItem.PatientDetails = this.patientDetail.FormattedText;
        }

        private static string JoinAddress(string street, string postalCode, string city)
        {
            var place = $"{postalCode} {city}".Trim();
            return string.Join(", ", new[] { street, place }.Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
