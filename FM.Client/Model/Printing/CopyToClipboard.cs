/*
 * Builds a medication status report as a WPF FlowDocument and puts it on the clipboard as RTF plus
 * plain text. CopyVibStatusReportToClipboard fetches the current institution and the report data
 * from the injected services, then picks one of two document builders by the institution's
 * UseFENBENORVariantOfLibHistorikk flag. Each builder writes its sections in the same order (Lib
 * entries grouped by Bruk, stopped medications, Nib, Fib, Cave, then confirmation data and
 * sources), skipping null or empty lists. Both builders end by serializing the whole document
 * through SaveAsRtfFormat, and small static helpers handle casing, spacer paragraphs and status
 * labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Model.Printing
{
	public class CopyToClipboard : ICopyToClipboard
	{
		private readonly IInstitutionService institutionService;
		private readonly IPrintService printService;

		public CopyToClipboard(IInstitutionService institutionService, IPrintService printService)
		{
			this.institutionService = institutionService;
			this.printService = printService;
		}

		/// <summary>
		/// A non-null startDate becomes showStatus, which makes both builders append each Nib and
		/// Fib status (the variant builder appends Lib status too); historyReport reaches only the
		/// standard builder, where it suppresses the confirmation text but not the sources list.
		/// </summary>
		public void CopyVibStatusReportToClipboard(Guid patientId, Guid? doctorUserId, DateTime? startDate, DateTime endDate, string wardName, bool historyReport = false)
		{
			Institution institution = institutionService.GetCurrentInstitution();
			VibStatus vibStatus = printService.GetVibStatusReportAtTimepoint(patientId, doctorUserId, startDate, endDate, wardName);

			DataObject dataObject = institution.UseFENBENORVariantOfLibHistorikk ?
				GenerateVibStatusReportFenbenorVariant(vibStatus, startDate != null) :
				GenerateVibStatusReport(vibStatus, startDate != null, historyReport);

			// WPF's Clipboard must be called from an STA thread, so this runs on the UI thread.
			Clipboard.SetDataObject(dataObject);
		}

		private static DataObject GenerateVibStatusReport(VibStatus vibStatus, bool showStatus, bool historyReport)
		{
			FlowDocument document = new FlowDocument();
			I18NProperties hn = I18NProperties.Instance;
			Paragraph heading = new Paragraph(new Bold(new Run(hn.ClipboardHeading)));
			document.Blocks.Add(heading);
			AddEmptyLine(document);

			// A usage heading is written only when Bruk differs from the previous entry's, so
			// grouping follows consecutive runs: Bruk values F, F, B, F produce three headings. An
			// entry whose Bruk is "" before any other gets no heading because it matches this
			// start value.
			string lastUsage = "";

			foreach (LibPrescription libEntry in vibStatus.Lib)
			{
				if (libEntry.Bruk != lastUsage)
				{
					Paragraph bruk = new Paragraph(new Bold(new Run(GetTextForBruk(libEntry.Bruk, hn))));
					document.Blocks.Add(bruk);
					AddEmptyLine(document);
					lastUsage = libEntry.Bruk;
				}

				// Dose precedence is Dssn, then ShortDosing, then Dosering, each skipped when null
				// or whitespace; if all are blank the line ends in ", " followed by whatever
				// Dosering holds.
				string dose = !string.IsNullOrWhiteSpace(libEntry.Dssn) ? libEntry.Dssn : 
					!string.IsNullOrWhiteSpace(libEntry.ShortDosing) ? libEntry.ShortDosing : libEntry.Dosering;

				string stopDateText = string.Empty;
				// Only entries with Bruk "K" show a stop date, and a StopDate of DateTime.MinValue
				// counts as no date.
				if (libEntry.Bruk == "K" && libEntry.StopDate != null && libEntry.StopDate != DateTime.MinValue)
					stopDateText = string.Format(", {0} {1}", hn.ClipboardUntil, hn.ShortDate(libEntry.StopDate.Value));

				// For example, name "X 10 mg", dose "1x1" and a Bruk "K" stop date give "X 10 mg,
				// 1x1, {Until} {date}.".
				StringBuilder sb = new StringBuilder()
						.Append(libEntry.NavnFormStyrke)
						.Append(string.Format(", {0}", dose))
						.Append(stopDateText)
						.Append(".");

				// Bruksomrade is normalised to an initial capital and lowercase rest, e.g. "PAIN"
				// becomes " Pain.".
				if (!string.IsNullOrEmpty(libEntry.Bruksomrade))
					sb.AppendFormat(" {0}{1}.", libEntry.Bruksomrade.Substring(0, 1).ToUpper(),
						libEntry.Bruksomrade.Substring(1).ToLower());

				Paragraph libPar = new Paragraph(new Run(sb.ToString()));

				document.Blocks.Add(libPar);
			}
			if (vibStatus.StoppedMedications != null && vibStatus.StoppedMedications.Count > 0)
			{
				AddEmptyLine(document);
				var stoppedHeading = new Paragraph(new Bold(new Run(hn.ClipboardStoppedMedications)));
				document.Blocks.Add(stoppedHeading);
				AddEmptyLine(document);
				foreach (var libPrescription in vibStatus.StoppedMedications)
				{
					// The period after the reason is added only when a reason exists, so an empty
					// reason leaves "Name. " with a trailing space.
					var explanation =  string.IsNullOrEmpty(libPrescription.Begrunnelse) ? "" : ".";
					var paragraph =  new Paragraph(new Run($"{libPrescription.Name}. {FirstLetterUppercase(libPrescription.Begrunnelse)}{explanation}"));
					document.Blocks.Add(paragraph);
				}
			}
			if (vibStatus.Nib != null && vibStatus.Nib.Count > 0)
			{
				AddEmptyLine(document);
				var nibHeading = new Paragraph(new Bold(new Run(hn.ClipboardNib)));
				document.Blocks.Add(nibHeading);
				AddEmptyLine(document);
				foreach (var nibPrescription in vibStatus.Nib)
				{
					var paragraphText = $"{nibPrescription.ProductGroup}. ";
					// Without showStatus the text stays "Group. " with a trailing space and no
					// status.
					if (showStatus) paragraphText += $"{nibPrescription.Status}.";

					var nibParagraph = new Paragraph(new Run(paragraphText));
					document.Blocks.Add(nibParagraph);
				}
			}
			if (vibStatus.Fib != null && vibStatus.Fib.Count > 0)
			{
				AddEmptyLine(document);
				var fibHeading = new Paragraph(new Bold(new Run(hn.ClipboardFib)));
				document.Blocks.Add(fibHeading);
				AddEmptyLine(document);
				foreach (FibPrescription fibPrescription in vibStatus.Fib)
				{
					var paragraphText = $"{fibPrescription.ProductGroup}. ";
					if (showStatus) paragraphText += $"{fibPrescription.Status}.";

					var fibParagraph = new Paragraph(new Run(paragraphText));
					document.Blocks.Add(fibParagraph);
				}
			}
			if (vibStatus.Cave != null && vibStatus.Cave.Count > 0)
			{
				AddEmptyLine(document);
				var caveHeading = new Paragraph(new Bold(new Run(hn.ClipboardCave)));
				document.Blocks.Add(caveHeading);
				AddEmptyLine(document);
				foreach (string caveEntry in vibStatus.Cave)
				{
					var caveParagraph = new Paragraph(new Run(caveEntry));
					document.Blocks.Add(caveParagraph);
				}
			}

			// The whole confirmation block depends on Sources being non-null; with null Sources
			// neither the confirmation text nor the sources appear.
			if (vibStatus.Confirmation?.Sources != null)
			{
				if (!historyReport)
				{
					StringBuilder confirmationType = new StringBuilder();
					// A ConfirmationType matching none of these cases leaves the builder empty, so
					// an empty bold paragraph is still added below.
					switch (vibStatus.Confirmation.ConfirmationType)
					{
						case VibConfirmation.VibConfirmationType.PreliminaryAdmission:
							confirmationType.AppendLine()
								.AppendLine(hn.ClipboardPreliminaryAdmission(vibStatus.Confirmation.ConfirmationTimestamp.ToShortDateString(),
									vibStatus.Confirmation.ConfirmedByUserName))
								.AppendLine()
								.AppendLine(hn.ClipboardFollowUp);
							break;
						case VibConfirmation.VibConfirmationType.Admission:
							confirmationType.AppendLine()
								.AppendLine(hn.ClipboardAdmission(vibStatus.Confirmation.ConfirmationTimestamp.ToShortDateString(),
									vibStatus.Confirmation.ConfirmedByUserName));
							break;
						case VibConfirmation.VibConfirmationType.Discharge:
							confirmationType.AppendLine()
								.AppendLine(hn.ClipboardDischarge(vibStatus.Confirmation.ConfirmationTimestamp.ToShortDateString(),
									vibStatus.Confirmation.ConfirmedByUserName));
							break;
					}

					Paragraph confirmationHeading = new Paragraph(new Bold(new Run(confirmationType.ToString())));
					document.Blocks.Add(confirmationHeading);

					if (!string.IsNullOrWhiteSpace(vibStatus.Confirmation.Comment))
					{
						Paragraph confirmationComment = new Paragraph(new Bold(new Run(vibStatus.Confirmation.Comment)));
						document.Blocks.Add(confirmationComment);
					}
					AddEmptyLine(document);
				}

				if (vibStatus.Confirmation.Sources.Count > 0)
				{
					Paragraph sourcesHeading = new Paragraph(new Bold(new Run(hn.ClipboardAdmissionSources)));
					document.Blocks.Add(sourcesHeading);
					AddEmptyLine(document);

					StringBuilder sourcesText = new StringBuilder();

					// Sources are joined as a sentence: the first gets an initial capital, later
					// ones a lowercase first letter, commas between all but the last pair and " og
					// " before the last; "Patient", "GP", "Pharmacy" become "Patient, GP og
					// pharmacy" (GP stays because its second letter is uppercase). A single source
					// gets no separators.
					for (int i = 0; i < vibStatus.Confirmation.Sources.Count; i++)
					{
						VibConfirmationSource source = vibStatus.Confirmation.Sources[i];
						sourcesText.Append(i == 0 ? FirstLetterUppercase(source.SourceText) : ToLowercaseFirstLetter(source.SourceText));

						if (i < vibStatus.Confirmation.Sources.Count - 2)
						{
							sourcesText.Append(", ");	
						}
						else if (i == vibStatus.Confirmation.Sources.Count - 2)
						{
							sourcesText.Append(" og ");	
						}
					}

					Paragraph sourcesParagraph = new Paragraph(new Run(sourcesText.ToString()));
					document.Blocks.Add(sourcesParagraph);

					AddEmptyLine(document);
				}
			}

			TextRange documentText = new TextRange(document.ContentStart, document.ContentEnd);
			return SaveAsRtfFormat(documentText);
		}

		/// <summary>
		/// Variant layout: no top heading, a spacer before each section heading instead of after
		/// it, Lib lines built from Name and ActiveIngredients with an optional indication and
		/// status, no confirmation text, and sources joined with the localized UiAnd word.
		/// </summary>
		private static DataObject GenerateVibStatusReportFenbenorVariant(VibStatus vibStatus, bool showStatus)
		{
			FlowDocument document = new FlowDocument();
			var hn = I18NProperties.Instance;

			string lastUsage = string.Empty;

			foreach (LibPrescription libEntry in vibStatus.Lib)
			{
				if (libEntry.Bruk != lastUsage)
				{
					Paragraph bruk = new Paragraph(new Bold(new Run(GetTextForBruk(libEntry.Bruk, hn))));
					// The spacer is added before the usage heading; AddEmptyLine skips it while
					// the document is empty, so the first heading has no blank line above it.
					AddEmptyLine(document);
					document.Blocks.Add(bruk);
					lastUsage = libEntry.Bruk;
				}

				// Dssn wins when ShortDosing contains "$" or when KortdoseInformation exists with
				// a different Dssn; otherwise ShortDosing is used if not blank, else Dosering,
				// falling back to Dssn when Dosering is null.
				string dose = (
					(!string.IsNullOrWhiteSpace(libEntry.ShortDosing) && 
					libEntry.ShortDosing.Contains("$")) || 
					(libEntry.KortdoseInformation != null && libEntry.Dssn != libEntry.KortdoseInformation.Dssn)
					) ? libEntry.Dssn :
					(string.IsNullOrWhiteSpace(libEntry.ShortDosing) ? (libEntry.Dosering ?? libEntry.Dssn) : libEntry.ShortDosing);

				string stopDateText = string.Empty;

				if (libEntry.Bruk == "K" && libEntry.StopDate != null && libEntry.StopDate != DateTime.MinValue)
					stopDateText = string.Format(", {0} {1}", hn.ClipboardUntil, hn.ShortDate(libEntry.StopDate.Value));

				var libPar = new Span();
				libPar.Inlines.Add(new Run($"{libEntry.Name} ({libEntry.ActiveIngredients}), {dose}{stopDateText}."));
				if (!string.IsNullOrWhiteSpace(libEntry.Indication))
					libPar.Inlines.Add(
						new Run(
							$" {hn.ClipboardIndication} {libEntry.Indication.Substring(0, 1).ToUpper()}{libEntry.Indication.Substring(1).ToLower()}."));

				if (showStatus)
				{
					// With showStatus, a status "Endret" with reason "Dose raised" yields "...
					// (ENDRET), dose raised." since FormatPrescriptionStatus adds the label and
					// the closing period is added last.
					libPar = FormatPrescriptionStatus(libPar, libEntry.Status);

					if (libEntry.Status == "Endret" && !String.IsNullOrEmpty(libEntry.Begrunnelse))
					{
						libPar.Inlines.Add(new Run($", {ToLowercaseFirstLetter(libEntry.Begrunnelse)}"));
					}

					libPar.Inlines.Add(new Run("."));
				}

				document.Blocks.Add(new Paragraph(libPar));
			}
			if (vibStatus.StoppedMedications != null && vibStatus.StoppedMedications.Count > 0)
			{
				AddEmptyLine(document);
				Paragraph stoppedHeading = new Paragraph(new Bold(new Run(hn.ClipboardSteppedMedicationsFenbenor)));
				document.Blocks.Add(stoppedHeading);
				foreach (var libPrescription in vibStatus.StoppedMedications)
				{
					document.Blocks.Add(new Paragraph(new Run($"{libPrescription.Name}. {FirstLetterUppercase(libPrescription.Begrunnelse)}{(String.IsNullOrEmpty(libPrescription.Begrunnelse) ? "" : ".")}")));
				}
			}
			if (vibStatus.Nib != null && vibStatus.Nib.Count > 0)
			{
				AddEmptyLine(document);
				document.Blocks.Add(new Paragraph(new Bold(new Run(hn.ClipboardNib))));

				foreach (var nibPrescription in vibStatus.Nib)
				{
					var nibPar = new Span();
					nibPar.Inlines.Add(new Run($"{nibPrescription.ProductGroup}. "));

					if (showStatus)
					{
						nibPar = FormatPrescriptionStatus(nibPar, nibPrescription.Status);
						nibPar.Inlines.Add(new Run("."));
					}

					document.Blocks.Add(new Paragraph(nibPar));
				}
			}

			if (vibStatus.Fib != null && vibStatus.Fib.Count > 0)
			{
				AddEmptyLine(document);
				document.Blocks.Add(new Paragraph(new Bold(new Run(hn.ClipboardFib))));

				foreach (FibPrescription fibPrescription in vibStatus.Fib)
				{
					Span fibPar = new Span();

					fibPar.Inlines.Add(new Run($"{fibPrescription.ProductGroup}. "));

					if (showStatus)
					{
						fibPar = FormatPrescriptionStatus(fibPar, fibPrescription.Status);

						fibPar.Inlines.Add(new Run("."));
					}

					document.Blocks.Add(new Paragraph(fibPar));
				}
			}
			if (vibStatus.Cave != null && vibStatus.Cave.Count > 0)
			{
				AddEmptyLine(document);
				Paragraph caveHeading = new Paragraph(new Bold(new Run(hn.ClipboardCave)));
				document.Blocks.Add(caveHeading);

				foreach (string caveEntry in vibStatus.Cave)
				{
					document.Blocks.Add(new Paragraph(new Run(caveEntry)));
				}
			}

			if (vibStatus.Confirmation?.Sources != null)
			{
				if (vibStatus.Confirmation.Sources.Count > 0)
				{
					AddEmptyLine(document);
					// Unlike the standard builder, this sources heading is a plain, non-bold
					// paragraph, and an empty paragraph follows the list as a trailing spacer.
					document.Blocks.Add(new Paragraph(new Run(hn.ClipboardAdmissionSources)));

					Span sources = new Span();

					for (int i = 0; i < vibStatus.Confirmation.Sources.Count; i++)
					{
						VibConfirmationSource source = vibStatus.Confirmation.Sources[i];
						sources.Inlines.Add(new Run(i == 0 ? FirstLetterUppercase(source.SourceText) : ToLowercaseFirstLetter(source.SourceText)));

						if (i < vibStatus.Confirmation.Sources.Count - 2)
						{
							sources.Inlines.Add(", ");
						}
						else if (i == vibStatus.Confirmation.Sources.Count - 2)
						{
							sources.Inlines.Add($" {hn.UiAnd} ");
						}
					}

					document.Blocks.Add(new Paragraph(sources));
					document.Blocks.Add(new Paragraph(new Run()));
				}
			}

			TextRange documentText = new TextRange(document.ContentStart, document.ContentEnd);
			return SaveAsRtfFormat(documentText);
		}

		/// <summary>
		/// Serializes the range to RTF in memory, decodes the bytes as UTF-8 into a string, and
		/// also stores the range's plain text under Text and UnicodeText so paste targets without
		/// RTF support still get the content. Returns null when the range cannot be saved as RTF.
		/// </summary>
		private static DataObject SaveAsRtfFormat(TextRange content)
		{
			if (content.CanSave(DataFormats.Rtf))
			{
				using (MemoryStream mem = new MemoryStream())
				{
					content.Save(mem, DataFormats.Rtf);
					DataObject dataObject = new DataObject();
					dataObject.SetData(DataFormats.Rtf, Encoding.UTF8.GetString(mem.ToArray()));
					dataObject.SetData(DataFormats.Text, content.Text);
					dataObject.SetData(DataFormats.UnicodeText, content.Text);
					return dataObject;
				}
			}
			return null;
		}

		/// <summary>
		/// "F" maps to the fixed-usage text and "B" to the as-needed text; any other value,
		/// including "K", null or empty, falls to the course text.
		/// </summary>
		private static string GetTextForBruk(string bruk, I18NProperties hn)
		{
			return bruk == "F" ? hn.ClipboardUsageFixed : (bruk == "B") ? hn.ClipboardUsageAsNeeded : hn.ClipboardUsageCourse;
		}

		/// <summary>
		/// Lowercases the first character only when the second is lowercase, so abbreviations such
		/// as "GP" keep their case; a one-character string is lowercased, and null or empty gives
		/// "".
		/// </summary>
		private static string ToLowercaseFirstLetter(string text)
		{
			if (String.IsNullOrEmpty(text)) return "";
			if (text.Length == 1) return text.ToLower();
			return Char.IsLower(text[1]) ? Char.ToLower(text.First()) + text.Substring(1) : text;
		}

		/// <summary>
		/// A string whose every character is uppercase ("ABC") becomes "Abc"; a space or digit
		/// makes IsUpperCase false, so "AB C" only has its first letter uppercased and stays "AB
		/// C". Null or empty gives "".
		/// </summary>
		private static string FirstLetterUppercase(string text)
		{
			if (String.IsNullOrEmpty(text)) return "";
			if (IsUpperCase(text)) return text[0] + text.Substring(1).ToLower();
			return text.Substring(0, 1).ToUpper() + text.Substring(1);
		}

		private static bool IsUpperCase(string str)
        {
            return !string.IsNullOrEmpty(str) && str.All(char.IsUpper);
        }

		/// <summary>
		/// Adds a blank paragraph only when the document already has blocks, so no document starts
		/// with an empty line; the same instance is returned.
		/// </summary>
		private static FlowDocument AddEmptyLine(FlowDocument document)
		{
			if (document.Blocks.Count != 0)
				document.Blocks.Add(new Paragraph());

			return document;
		}

		/// <summary>
		/// "Ny" and "Endret" are shown uppercased in parentheses, any other status as is; a null
		/// status yields " ()". The passed span is modified and returned.
		/// </summary>
		private static Span FormatPrescriptionStatus(Span span, string status)
		{
			if (status == "Ny" || status == "Endret")
			{
				span.Inlines.Add(new Run($" ({status.ToUpper()})"));
			}
			else
			{
				span.Inlines.Add(new Run($" ({status})"));
			}

			return span;
		}
	}
}
