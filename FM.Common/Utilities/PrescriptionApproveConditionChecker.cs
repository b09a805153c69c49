/*
 * Answers approval questions about a prescription. One check asks whether the drug's ATC code
 * falls in a small set of groups and whether it is prescribed for a female patient with no refund
 * and no drug authorization. The other asks whether a prescription with the H-resept reimbursement
 * basis fails its H-prescription conditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Common.Utilities
{
	public class PrescriptionApproveConditionChecker : ICheckPrescriptionApproveConditions
	{
		/// <summary>
		/// ATC prefixes used by StartsWithKnownGroup; a code qualifies when it begins with any of
		/// them.
		/// </summary>
		private static readonly List<string> KnownGroups = new List<string>
		{
			"G02B",
			"G03A"
		};

		public bool CheckAtcGroupForPatient(DataModel.VibItem vibItem, PatientLimitedInfo patientLimitedInfo)
		{
			return vibItem != null && CheckAtcGroupForPatient(vibItem.Atc, vibItem.HasRefusjon, vibItem.RequiresDrugAuthorization, patientLimitedInfo);
		}

		public bool CheckAtcGroupForPatient(string atc, bool hasRefusjon, bool requiresDrugAuthorization, PatientLimitedInfo patientLimitedInfo)
		{
			// All five tests must hold; atc is null-checked before StartsWithKnownGroup, which
			// calls StartsWith on it.
			return !requiresDrugAuthorization &&
			       !hasRefusjon &&
			       atc != null &&
			       StartsWithKnownGroup(atc) &&
			       CheckPatient(patientLimitedInfo);
		}

		public bool AgeAndGenderForAtcGroupConditions(PatientLimitedInfo patientLimitedInfo)
		{
			return CheckPatient(patientLimitedInfo);
		}

		public bool IsHReseptAndCanNotPrescribe(IDevTestRegistryProvider devTestRegistryProvider, 
			IValidateForHPrescriptions validateForHPrescriptions, 
			IClock clock, 
			DataModel.User user, 
			PatientLimitedInfo patient, 
			DataModel.VibItem vibItem, 
			bool isHospital)
		{
			bool result = false;
			// Only items whose reimbursement basis is the H-resept code are validated; all others
			// return false, so prescribing is not blocked.
			if (GetRefHjemmel(vibItem) == ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
			{
				var setting = devTestRegistryProvider.LogConditionValidationDetailInS15;
				var fullName = devTestRegistryProvider.LogConditionValidationDetailPathAndFileName;
				// Detailed condition logging goes to the dev-test file only when the registry
				// setting is on.
				var logger = !setting
					? new DoNothingConditionValidationLogger()
					: (IConditionValidationLogger)new DevTestConditionValidationLogger(clock, fullName);

				if (vibItem != null)
				{
					// Inverts the validator's verdict, so true means the conditions failed and the
					// item cannot be prescribed.
					result = !validateForHPrescriptions.CanIssueHPrescription(vibItem, new ConditionValidatorInputs
					{
						IsHospital = isHospital,
						InstitutedBy = vibItem.PrescriptionProperties.InstitutedBy,
						Patient = patient,
						User = user,
						Logger = logger
					}).IsValid;
				}
			}

			return result;
		}

		public bool StartsWithKnownGroup(string atc)
		{
			// ORs every prefix test without short-circuiting.
			return KnownGroups.Aggregate(false, (current, atcGroup) => current | atc.StartsWith(atcGroup));
		}

		private static bool CheckPatient(PatientLimitedInfo patientLimitedInfo)
		{
			if (patientLimitedInfo == null)
				return false;
			
			// Only gender is checked; any other or unknown gender fails.
			return patientLimitedInfo.Gender == CsGenderEnum.Female;
		}

		private static CodedValue GetRefHjemmel(DataModel.VibItem vibItem)
		{
			DataModel.CodedValue result = null;
			// The drug document's basis wins over the merchandise document's; the result is null
			// when neither is present.
			if (vibItem?.Prescription != null)
			{
				if (vibItem.Prescription.ReseptDokLegemiddel != null)
					result = vibItem.Prescription.ReseptDokLegemiddel.RefHjemmel;
				else if (vibItem.Prescription.ReseptDokHandelsvare != null)
					result = vibItem.Prescription.ReseptDokHandelsvare.RefHjemmel;
			}
			return result;
		}
	}
}
