/*
 * Reduces a list of prescription items so that, for each group of similar items, only the one with
 * the latest PrescriptionCreateTime remains. Similarity compares the patient, prescription type,
 * item kind flags, medication and several prescription fields. It then compares either the
 * medicine document or the trade-goods document; presence on both sides is checked first, so the
 * detailed fields are read only when both are present. Items are scanned once in input order, and
 * a kept item is replaced when a later similar one has an equal or later creation time.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.M1.V2013_10_08;
using Stds = FM.Common.DataModel.Stds;

namespace FM.Core.Businesslogic.VibItems
{
	public class DistinctVibitems : IDistinctVibitems
	{
		/// <summary>
		///     Gets all equivalent items having a latest prescription date
		/// </summary>
		public IList<VibItem> FilterEquivalentItems(IList<VibItem> vibItems)
		{
			var filteredItems = new List<VibItem>();

			foreach (VibItem item in vibItems)
			{
				// Only the first kept item that is similar is considered.
				VibItem similarPrescription = FindSimilar(filteredItems, item);
				if (similarPrescription == null)
				{
					filteredItems.Add(item);
				}
				else if (similarPrescription.PrescriptionCreateTime <= item.PrescriptionCreateTime)
				{
					// Ties go to the later input item, because the comparison is <=. Remove then
					// Add moves the replacement to the end, so the output order can differ from
					// the input order.
					filteredItems.Remove(similarPrescription);
					filteredItems.Add(item);
				}
			}
			return filteredItems;
		}

		/// <summary>
		/// Returns null when no kept item is similar.
		/// </summary>
		private static VibItem FindSimilar(IEnumerable<VibItem> vibItems, VibItem vibItem)
		{
			return vibItems.FirstOrDefault(item => IsSimilar(vibItem, item));
		}

		#region Similarity Check Helper Methods

		/// <summary>
		/// Fields are compared one after another and &amp;&amp; stops further checks once a
		/// mismatch is found; the patient is compared first.
		/// </summary>
		private static bool IsSimilar(VibItem item1, VibItem item2)
		{
			bool isSimilar = item1.PatientId == item2.PatientId;
			isSimilar = isSimilar && ComparePrescriptionTypes(item1.PrescriptionType, item2.PrescriptionType);
			isSimilar = isSimilar && item1.IsLib == item2.IsLib;
			isSimilar = isSimilar && item1.IsNib == item2.IsNib;
			isSimilar = isSimilar && item1.IsFib == item2.IsFib;
			isSimilar = isSimilar && item1.IsVaccine == item2.IsVaccine;
			isSimilar = isSimilar && item1.MedicationType == item2.MedicationType;
			isSimilar = isSimilar && item1.MedicationId == item2.MedicationId;
			isSimilar = isSimilar && item1.Prescription.Vergeinnsynsreservasjon == item2.Prescription.Vergeinnsynsreservasjon;
			isSimilar = isSimilar && item1.Prescription.RekvLegensNavn == item2.Prescription.RekvLegensNavn;
			isSimilar = isSimilar && item1.Prescription.TilEgenPraksis == item2.Prescription.TilEgenPraksis;
			// RefNr is compared only on whether it is blank, not on its value.
			isSimilar = isSimilar && string.IsNullOrWhiteSpace(item1.Prescription.RefNr) == string.IsNullOrWhiteSpace(item2.Prescription.RefNr);
			// Checking that presence matches guarantees the second document is non-null whenever
			// the first is, in the detailed blocks below.
			isSimilar = isSimilar && (item1.Prescription.ReseptDokLegemiddel == null) == (item2.Prescription.ReseptDokLegemiddel == null);
			isSimilar = isSimilar && (item1.Prescription.ReseptDokHandelsvare == null) == (item2.Prescription.ReseptDokHandelsvare == null);

			if (isSimilar && item1.Prescription.ReseptDokLegemiddel != null)
			{
				ReseptDokLegemiddel reseptDokLegemiddel1 = item1.Prescription.ReseptDokLegemiddel;
				ReseptDokLegemiddel reseptDokLegemiddel2 = item2.Prescription.ReseptDokLegemiddel;

				// Plain assignment is fine here because this block runs only when isSimilar is
				// already true.
				isSimilar = reseptDokLegemiddel1.Antall == reseptDokLegemiddel2.Antall;
				isSimilar = isSimilar && IsEqualent(reseptDokLegemiddel1.BytteresRekvirent, reseptDokLegemiddel2.BytteresRekvirent);
				// Mengde must be present or absent on both sides before V is compared; for
				// example, one null and one set is not similar.
				isSimilar = isSimilar && (reseptDokLegemiddel1.Mengde == null) == (reseptDokLegemiddel2.Mengde == null);
				if (isSimilar && reseptDokLegemiddel1.Mengde != null)
				{
					isSimilar = reseptDokLegemiddel1.Mengde.V == reseptDokLegemiddel2.Mengde.V;
				}
				isSimilar = isSimilar && reseptDokLegemiddel1.Merknad == reseptDokLegemiddel2.Merknad;
				isSimilar = isSimilar && IsEqualent(reseptDokLegemiddel1.RefHjemmel, reseptDokLegemiddel2.RefHjemmel);
				isSimilar = isSimilar && IsEqualent(reseptDokLegemiddel1.RefKode, reseptDokLegemiddel2.RefKode);
				isSimilar = isSimilar && reseptDokLegemiddel1.Reiterasjon == reseptDokLegemiddel2.Reiterasjon;
				isSimilar = isSimilar && IsEqualent(reseptDokLegemiddel1.Varegruppekode, reseptDokLegemiddel2.Varegruppekode);

				// For the prescription form, only which variants are present is compared, not
				// their contents.
				isSimilar = isSimilar && (reseptDokLegemiddel1.Forskrivning.Legemiddelblanding == null) == (reseptDokLegemiddel2.Forskrivning.Legemiddelblanding == null);
				isSimilar = isSimilar && (reseptDokLegemiddel1.Forskrivning.Legemiddeldose == null) == (reseptDokLegemiddel2.Forskrivning.Legemiddeldose == null);
				isSimilar = isSimilar && (reseptDokLegemiddel1.Forskrivning.LegemiddelMerkevare == null) == (reseptDokLegemiddel2.Forskrivning.LegemiddelMerkevare == null);
				isSimilar = isSimilar && (reseptDokLegemiddel1.Forskrivning.Legemiddelpakning == null) == (reseptDokLegemiddel2.Forskrivning.Legemiddelpakning == null);
				isSimilar = isSimilar && (reseptDokLegemiddel1.Forskrivning.LegemiddelVirkestoff == null) == (reseptDokLegemiddel2.Forskrivning.LegemiddelVirkestoff == null);
				isSimilar = isSimilar && IsEqualent(reseptDokLegemiddel1.Forskrivning.Bruk, reseptDokLegemiddel2.Forskrivning.Bruk);
				isSimilar = isSimilar && reseptDokLegemiddel1.Forskrivning.Bruksomrade == reseptDokLegemiddel2.Forskrivning.Bruksomrade;
				isSimilar = isSimilar && reseptDokLegemiddel1.Forskrivning.DosVeiledEnkel == reseptDokLegemiddel2.Forskrivning.DosVeiledEnkel;

				isSimilar = isSimilar && (reseptDokLegemiddel1.LegemiddelUtenMt == null) == (reseptDokLegemiddel2.LegemiddelUtenMt == null);

				// LegemiddelUtenMt details are compared only when both sides have them.
				if (isSimilar && reseptDokLegemiddel1.LegemiddelUtenMt != null)
				{
					isSimilar = isSimilar && reseptDokLegemiddel1.LegemiddelUtenMt.Begrunnelse == reseptDokLegemiddel2.LegemiddelUtenMt.Begrunnelse;
					isSimilar = isSimilar && reseptDokLegemiddel1.LegemiddelUtenMt.DirektesoknadSlv == reseptDokLegemiddel2.LegemiddelUtenMt.DirektesoknadSlv;
					isSimilar = isSimilar && reseptDokLegemiddel1.LegemiddelUtenMt.Produsent == reseptDokLegemiddel2.LegemiddelUtenMt.Produsent;
				}
			}
			if (isSimilar && item1.Prescription.ReseptDokHandelsvare != null)
			{
				ReseptDokHandelsvare reseptDokHandelsvare1 = item1.Prescription.ReseptDokHandelsvare;
				ReseptDokHandelsvare reseptDokHandelsvare2 = item2.Prescription.ReseptDokHandelsvare;

				isSimilar = isSimilar && reseptDokHandelsvare1.Antall == reseptDokHandelsvare2.Antall;

				isSimilar = isSimilar && reseptDokHandelsvare1.Bruksveiledning == reseptDokHandelsvare2.Bruksveiledning;
				// Brystprotese is compared only by presence.
				isSimilar = isSimilar && (reseptDokHandelsvare1.Brystprotese == null) == (reseptDokHandelsvare2.Brystprotese == null);
				isSimilar = isSimilar && (reseptDokHandelsvare1.MedForbMatr == null) == (reseptDokHandelsvare2.MedForbMatr == null);
				isSimilar = isSimilar && (reseptDokHandelsvare1.Naringsmiddel == null) == (reseptDokHandelsvare2.Naringsmiddel == null);
				isSimilar = isSimilar && reseptDokHandelsvare1.Merknad == reseptDokHandelsvare2.Merknad;
				isSimilar = isSimilar && IsEqualent(reseptDokHandelsvare1.ProdGruppe, reseptDokHandelsvare2.ProdGruppe);
				isSimilar = isSimilar && IsEqualent(reseptDokHandelsvare1.RefHjemmel, reseptDokHandelsvare2.RefHjemmel);
				isSimilar = isSimilar && IsEqualent(reseptDokHandelsvare1.Varegruppekode, reseptDokHandelsvare2.Varegruppekode);

				// Nr and Navn are compared only when both sides carry the entry, which the
				// presence checks above ensure.
				if (isSimilar && reseptDokHandelsvare1.MedForbMatr != null)
				{
					isSimilar = isSimilar && reseptDokHandelsvare1.MedForbMatr.Nr == reseptDokHandelsvare2.MedForbMatr.Nr;
					isSimilar = isSimilar && reseptDokHandelsvare1.MedForbMatr.Navn == reseptDokHandelsvare2.MedForbMatr.Navn;
				}
				if (isSimilar && reseptDokHandelsvare1.Naringsmiddel != null)
				{
					isSimilar = isSimilar && reseptDokHandelsvare1.Naringsmiddel.Nr == reseptDokHandelsvare2.Naringsmiddel.Nr;
					isSimilar = isSimilar && reseptDokHandelsvare1.Naringsmiddel.Navn == reseptDokHandelsvare2.Naringsmiddel.Navn;
				}
			}

			return isSimilar;
		}

		/// <summary>
		/// Equal types match. Otherwise electronic, printout and electronic-or-printout all count
		/// as similar to each other; for example, ElectronicPrescription against
		/// ElectronicOrPrintoutPrescription gives true, and any other unequal pair gives false.
		/// </summary>
		private static bool ComparePrescriptionTypes(CodedString type1, CodedString type2)
		{
			bool isSimilar = type1 == type2;
			if (!isSimilar)
			{
				if (type1 == CodingSystems.PrescriptionType.ElectronicPrescription)
				{
					isSimilar = type2 == CodingSystems.PrescriptionType.PrintoutPrescription || type2 == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription;
				}
				if (type1 == CodingSystems.PrescriptionType.PrintoutPrescription)
				{
					isSimilar = type2 == CodingSystems.PrescriptionType.ElectronicPrescription || type2 == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription;
				}
				if (type1 == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription)
				{
					isSimilar = type2 == CodingSystems.PrescriptionType.ElectronicPrescription || type2 == CodingSystems.PrescriptionType.PrintoutPrescription;
				}
			}
			return isSimilar;
		}

		/// <summary>
		/// Converts the second value to CodedValue and relies on its equality operator; the CS
		/// overload below does the same with CodedString.
		/// </summary>
		private static bool IsEqualent(Stds.CV cv1, Stds.CV cv2)
		{
			return cv1 == (CodedValue)cv2;
		}

		private static bool IsEqualent(Stds.CS cs1, Stds.CS cs2)
		{
			return cs1 == (CodedString)cs2;
		}

		#endregion
	}
}
