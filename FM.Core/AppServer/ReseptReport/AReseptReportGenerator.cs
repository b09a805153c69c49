/*
 * Builds a fixed-layout prescription report in which every text area is 29 characters wide and has
 * its own line height, set once in the constructor. On each page, AddStaticContent fills in the
 * header. The name slot holds either the doctor or the patient, depending on a flag on the first
 * item's prescription. Doctor and organization texts are then added. These texts are formatted on
 * the first call, kept in fields, and copied into currentItem on every later call.
 * CalculateAdjustments caps the prescriptions list at the prescriptions area's height, and
 * CreateSeparator builds a one-line text that ends in a "#".
 */
using System.Linq;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
	/// <summary>
	/// Generates and formats an AReseptReport instance based on the 
	/// VibItemViewer items
	/// </summary>
	public class AReseptReportGenerator : ReseptReportGeneratorBase<AReseptReport>
	{
		/// <summary>
		/// Every area created in the constructor uses this character width, and so does the
		/// separator when it is passed the same width.
		/// </summary>
		private const int defaultAreaWidth = 29;
		private const int separatorHeightInLines = 1;
		private const int doctorNameAreaHeight = 1;
		private const int doctorHprIdAreaHeight = 1;
		private const int doctorSpesialityAreaHeight = 1;
		private const int orgInfoAreaHeight = 2;
		private const int patientNameAreaHeight = 1;
		private const int patientDetailAreaHeight = 2;
		private const int prescriptionsAreaHeight = 19;
		/// <summary>
		/// Formatted once from the first viewer passed in, then reused for every later page of this
		/// generator.
		/// </summary>
		private ReportText doctorName;
		private ReportText doctorHprId;
		private ReportText doctorSpeciality;
		private ReportText orgInfo;

		public AReseptReportGenerator(PatientItem patientItem,
			IServerConfiguration serverConfiguration, IClock clock, IPackageInformationBuilder packageInformationBuilder,
			string name, IInstitutionInformation institutionInformation) 
			: base(patientItem, serverConfiguration, clock, null, packageInformationBuilder, name, institutionInformation)
		{
			doctorNameArea = new ReportArea(defaultAreaWidth, doctorNameAreaHeight, decimal.One);
			doctorHprIdArea = new ReportArea(defaultAreaWidth, doctorHprIdAreaHeight, decimal.One);
			doctorSpecialityArea = new ReportArea(defaultAreaWidth, doctorSpesialityAreaHeight, decimal.One);
			orgInfoArea = new ReportArea(defaultAreaWidth, orgInfoAreaHeight, decimal.One);
			patientNameArea = new ReportArea(defaultAreaWidth, patientNameAreaHeight, decimal.One);
			patientDetailArea = new ReportArea(defaultAreaWidth, patientDetailAreaHeight, decimal.One);
			prescriptionsArea = new ReportArea(defaultAreaWidth, prescriptionsAreaHeight, decimal.One);
		}

		/// <summary>
		/// Adds data about patient/doctor/organization that is common to each page in report
		/// </summary>
		/// <param name="patientItem">Patient</param>
        /// <param name="serverConfiguration">Server configuration</param>
		/// <param name="firstVibItemOnReport">First vib item prepared on this report</param>
		/// <param name="institutionInformation">Client software information</param>
		protected override void AddStaticContent(PatientItem patientItem, IServerConfiguration serverConfiguration, IVibItemViewer firstVibItemOnReport,
			IInstitutionInformation institutionInformation)
		{
			// A null anywhere in the chain gives a null flag, which falls through to the patient
			// branch.
			bool? rekvLegensNavn = firstVibItemOnReport?.VibItem?.Prescription?.RekvLegensNavn;
			if (rekvLegensNavn.HasValue && rekvLegensNavn.Value) // Legens navn, innsetter for lege
			{
				AddDoctorAsPatientSpecificData(firstVibItemOnReport, true);
			}
			else // Pasientens navn
			{
				AddPatientSpecificData(patientItem, true);
			}
			// Runs after the name slot is filled, whichever branch filled it.
			AddDoctorSpecificData(firstVibItemOnReport);
			AddOrganizationData();
		}
		
		protected override void CalculateAdjustments()
		{
			// NoWrapHeight of the 19-line prescriptions area becomes the limit on how much the
			// prescription list may hold.
			prescriptions.MaxHeight = prescriptionsArea.NoWrapHeight;
		}

		protected override ReportText CreateSeparator(int areaWidth)
		{
			ReportArea area = new ReportArea(areaWidth, separatorHeightInLines, decimal.One);
			// Integer division is applied left to right: for width 29, 29 / 2 = 14, 14 * 670 =
			// 9380, and 9380 / 185 = 50.
			int charsPadding = area.MaximumWidth / 2 * 670 / 185; 
			// PadLeft gives a string of the padding length, so 50 produces 49 spaces followed by
			// "#".
			string padding = "#".PadLeft(charsPadding);
			ReportText text = new ReportText(area, null, formatter, false);
			text.AppendFormatted(padding, 1);
			return text;
		}

		private void AddDoctorSpecificData(IVibItemViewer vibItemViewer)
		{
			if (doctorName == null)
			{
				// The null check makes these three texts build only once, so later calls ignore
				// the viewer's doctor fields.
				doctorName = new ReportText(doctorNameArea, vibItemViewer.DoctorName, formatter, true);
				// Check to see if doctor belongs to a specialty group, if so then add the specialities too.
				string speciality = "Lege";
				if (vibItemViewer.DoctorSpeciality != null && vibItemViewer.DoctorSpeciality.Any())
				{
					// For example, specialities A and B yield "Lege, Spesialist i A, B", while an
					// empty or null list leaves just "Lege".
					speciality = $"{speciality}, Spesialist i";
					var specialties = AddSpecialities(vibItemViewer.DoctorSpeciality);
					speciality = $"{speciality} {string.Join(", ", specialties)}";
				}
				doctorSpeciality = new ReportText(doctorSpecialityArea, speciality, formatter, true);
				string doctorId = $"Hpr Id {vibItemViewer.DoctorHprId}";
				doctorHprId = new ReportText(doctorHprIdArea,doctorId, formatter, true);
			}
			currentItem.DoctorName = doctorName.FormattedText;
			currentItem.DoctorHprId = doctorHprId.FormattedText;
			currentItem.DoctorSpeciality = doctorSpeciality.FormattedText;
		}

		private void AddOrganizationData()
		{
			if (orgInfo == null)
			{
				string organizationAddress = GetOrganizationAddress();
				orgInfo = new ReportText(orgInfoArea, organizationAddress, formatter, true);
				string phone = GetOrganizationPhone();
				// A blank or whitespace-only phone is left out, so the two-line area then holds
				// only the address.
				if (!string.IsNullOrWhiteSpace(phone))
				{
					orgInfo.Append(phone);
				}
			}
			currentItem.LocalOrganizationInfo = orgInfo.FormattedText;
		}
	}
}
