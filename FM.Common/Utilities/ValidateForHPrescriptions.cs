/*
 * Decides whether an H-resept may be issued for a drug, a mixture, a stored prescription item, or
 * with no drug at all. For each of a drug's refund entries, it fetches the H-resept basis and its
 * conditions from the refund service. It counts only bases with KreverVarekobling set and
 * KreverVedtak clear, and runs every condition through a validator from the provider. One fully
 * passing basis makes the result valid, while error messages from every failing condition are
 * still collected. Condition evaluation is bracketed by the logger's StartLog and EndLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;


namespace FM.Common.Utilities
{
	public class ValidateForHPrescriptions : IValidateForHPrescriptions

	{
		/// <summary>
		/// Refund lookups supply bases and conditions, and the provider turns each condition into a
		/// validator; the other three services are used only by FetchMedication.
		/// </summary>
		private readonly IWcfRefusjonService refusjonService;
		private readonly IConditionValidatorProvider conditionValidatorProvider;
		private readonly IWcfFreeTextMedicationService freeTextMedicationService;
		private readonly IWcfMedicationService medicationService;
		private readonly IWcfPreparationService preparationService;

		public ValidateForHPrescriptions(IWcfRefusjonService refusjonService,
			IConditionValidatorProvider conditionValidatorProvider,
			IWcfFreeTextMedicationService freeTextMedicationService,
			IWcfMedicationService medicationService,
			IWcfPreparationService preparationService)
		{
			this.refusjonService = refusjonService;
			this.conditionValidatorProvider = conditionValidatorProvider;
			this.freeTextMedicationService = freeTextMedicationService;
			this.medicationService = medicationService;
			this.preparationService = preparationService;
		}

		public HPrescriptionValidationResult CanIssueHPrescription(DataModel.IPrescribableObject prescribableObject,
			ConditionValidatorInputs validatorInputs, bool isForTemplate = false)
		{
			// Starts invalid with no errors, which is what an empty mixture or one with no valid
			// component returns.
			var result = new HPrescriptionValidationResult(false, new SortedSet<string>());
			if (prescribableObject is Legemiddelblanding legemiddelblanding)
			{
				if (legemiddelblanding.BestanddelLegemiddel.Count > 0)
				{
					foreach (var bestanddelLegemiddel in legemiddelblanding.BestanddelLegemiddel)
					{
						var tempResult = CanIssueHPrescription(bestanddelLegemiddel.Legemiddel, validatorInputs, isForTemplate);
						// The last valid component's result is kept; error codes from failing
						// components are not carried over.
						if (tempResult != null && tempResult.IsValid)
						{
							result = tempResult;
						}
					}
				}
			}
			else
			{
				// A non-drug object becomes null here, and the drug check then returns invalid.
				result = CanIssueHPrescription(prescribableObject as DataModel.ILegemiddel, validatorInputs, isForTemplate);
			}

			return result;

		}

		public HPrescriptionValidationResult CanIssueHPrescription(DataModel.ILegemiddel legemiddel, ConditionValidatorInputs validatorInputs, bool isForTemplate = false)
		{
			// Callers may omit the logger; a no-op one is put in its place.
			if (validatorInputs.Logger == null)
			{
				validatorInputs.Logger = new DoNothingConditionValidationLogger();
			}
			var canPrescribe = false;
			var errorCodes = new SortedSet<string>();
			// Only packages and active-substance drugs with at least one refund entry are checked;
			// anything else, including null, is invalid with no errors.
			if (legemiddel is Legemiddelpakning
				|| legemiddel is LegemiddelVirkestoff)
			{
				if (legemiddel.Refusjon != null && legemiddel.Refusjon.Count > 0)
				{
					bool tempCanIssue = false;
					validatorInputs.Logger.StartLog(validatorInputs.User, validatorInputs.Patient, validatorInputs.InstitutedBy);
					foreach (Refusjon refusjon in legemiddel.Refusjon)
					{
						// Looks up the H-resept basis and its conditions for this entry's refund
						// groups.
						Tuple<System.Xml.Linq.XElement, IList<System.Xml.Linq.XElement>> hjemmelAndConditions =
						refusjonService.GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(
							new List<string>(refusjon.RefRefusjonsgruppe),
							ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept.V);
						if (hjemmelAndConditions?.Item1 != null)
						{
							var refusjonshjemmel = (Refusjonshjemmel)hjemmelAndConditions.Item1;
							// A basis without KreverVarekobling, or with KreverVedtak, never makes
							// the drug valid.
							if (refusjonshjemmel.KreverVarekobling && !refusjonshjemmel.KreverVedtak)
							{
								bool tempCond = true;
								var vilkar = new List<Vilkar>(hjemmelAndConditions.Item2.Select(x => (Vilkar)x));
								// For templates the conditions are skipped, so a qualifying basis
								// alone makes the entry pass.
								if (!isForTemplate && vilkar.Any())
								{
									// Every condition runs even after one fails, so all messages
									// are gathered; the SortedSet drops duplicates and keeps them
									// ordered.
									foreach (var vilk in vilkar)
									{
										ValidationResponse response = conditionValidatorProvider.GetConditionValidator(vilk, validatorInputs).Validate();
										if (!response.Successful)
										{
											errorCodes.Add(response.ErrorMessage);
											tempCond = false;
										}
									}
								}
								// Entries combine by OR. Example: if entry A fails one condition
								// and entry B passes all of them, the result is valid but still
								// carries A's error.
								tempCanIssue |= tempCond;
							}
						}
					}
					canPrescribe = tempCanIssue;
					validatorInputs.Logger.EndLog();
				}
			}

			return new HPrescriptionValidationResult(canPrescribe, errorCodes);
		}

		/// <summary>
		/// Same evaluation as the drug check, but the item's drug is fetched first and there is no
		/// template option. validatorInputs.Logger must already be set, because it is used without
		/// a fallback.
		/// </summary>
		public HPrescriptionValidationResult CanIssueHPrescription(DataModel.VibItem hPrescription, ConditionValidatorInputs validatorInputs)
		{
			var canPrescribe = false;
			if (FetchMedication(hPrescription) is DataModel.ILegemiddel legemiddel)
			{
				var errorCodes = new SortedSet<string>();
				if (legemiddel is Legemiddelpakning
					|| legemiddel is LegemiddelVirkestoff)
				{
					if (legemiddel.Refusjon != null && legemiddel.Refusjon.Count > 0)
					{
						bool tempCanIssue = false;
						validatorInputs.Logger.StartLog(validatorInputs.User, validatorInputs.Patient, validatorInputs.InstitutedBy);
						foreach (Refusjon refusjon in legemiddel.Refusjon)
						{
							Tuple<System.Xml.Linq.XElement, IList<System.Xml.Linq.XElement>> hjemmelAndConditions =
							refusjonService.GetRefusjonHjemmelAndVilkarByGroupIdsAndValue(
								new List<string>(refusjon.RefRefusjonsgruppe),
								ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept.V);
							if (hjemmelAndConditions?.Item1 != null)
							{
								var refusjonshjemmel = (Refusjonshjemmel)hjemmelAndConditions.Item1;
								if (refusjonshjemmel.KreverVarekobling && !refusjonshjemmel.KreverVedtak)
								{
									bool tempCond = true;
									var vilkar = new List<Vilkar>(hjemmelAndConditions.Item2.Select(x => (Vilkar)x));
									if (vilkar.Any())
									{
										foreach (var vilk in vilkar)
										{
											ValidationResponse response = conditionValidatorProvider.GetConditionValidator(vilk, validatorInputs).Validate();
											if (!response.Successful)
											{
												errorCodes.Add(response.ErrorMessage);
												tempCond = false;
											}
										}
									}
									tempCanIssue |= tempCond;
								}
							}
						}
						canPrescribe = tempCanIssue;
						validatorInputs.Logger.EndLog();
					}
				}
				return new HPrescriptionValidationResult(canPrescribe, errorCodes);
			}

			// An item whose fetched medication is not an ILegemiddel, including a null result,
			// passes with no errors.
			return new HPrescriptionValidationResult(true, new SortedSet<string>());
		}

		/// <summary>
		/// Checks the H-resept basis by value alone, with no drug, and the logger must already be
		/// set. The single basis decides the result directly, with no OR over refund entries.
		/// </summary>
		public HPrescriptionValidationResult CanIssueHPrescription(ConditionValidatorInputs validatorInputs)
		{
			var canPrescribe = false;
			var errorCodes = new SortedSet<string>();
			validatorInputs.Logger.StartLog(validatorInputs.User, validatorInputs.Patient, validatorInputs.InstitutedBy);
			Tuple<System.Xml.Linq.XElement, IList<System.Xml.Linq.XElement>> hjemmelAndConditions =
					refusjonService.GetRefusjonHjemmelAndVilkarByValue(ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept.V);
			if (hjemmelAndConditions?.Item1 != null)
			{
				var refusjonshjemmel = (Refusjonshjemmel)hjemmelAndConditions.Item1;
				if (refusjonshjemmel.KreverVarekobling && !refusjonshjemmel.KreverVedtak)
				{
					bool tempCond = true;
					var vilkar = new List<Vilkar>(hjemmelAndConditions.Item2.Select(x => (Vilkar)x));
					if (vilkar.Any())
					{
						foreach (var vilk in vilkar)
						{
							var response = conditionValidatorProvider.GetConditionValidator(vilk, validatorInputs).Validate();
							if (!response.Successful)
							{
								errorCodes.Add(response.ErrorMessage);
								tempCond = false;
							}
						}
					}
					canPrescribe = tempCond;
				}
			}
			validatorInputs.Logger.EndLog();
			return new HPrescriptionValidationResult(canPrescribe, errorCodes);
		}

		/// <summary>
		/// Convenience check for a user and care setting alone, with no patient and with logging
		/// turned off.
		/// </summary>
		public bool CanIssueHPrescription(DataModel.User user, bool isHospital)
		{
			return CanIssueHPrescription(new ConditionValidatorInputs
			{
				User = user,
				Logger = new DoNothingConditionValidationLogger(),
				IsHospital = isHospital
			}).IsValid;
		}

		/// <summary>
		/// Returns a drug for Merkevare, Pakning and Virkestoff items, and a free-text medication
		/// or a preparation for the other two types. It returns null for any other type, or when
		/// the lookup returns nothing.
		/// </summary>
		private object FetchMedication(DataModel.VibItem vibItem)
		{
			DataModel.ILegemiddel legemiddel = null;
			FreeTextMedication freeTextMedication = null;
			Preparation preparation = null;

			switch (vibItem.MedicationType)
			{
				case DataModel.MedicationType.FreeText:
					// A stored free-text medication is loaded by its id; otherwise one is built
					// from the brand drug on the item's own prescription.
					if (vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue)
					{
						freeTextMedication = freeTextMedicationService.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value);
					}
					else
					{
						freeTextMedication = new FreeTextMedication
						{
							LegemiddelMerkevare = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare
						};
					}

					break;
				case DataModel.MedicationType.Merkevare:
					var legemiddelMerkevare =
						(DataModel.M30.V2013_10_08.OppfLegemiddelMerkevare)medicationService.GetOppfLegemiddelMerkevareByMerkevareId(
							vibItem.MedicationId);
					legemiddel = legemiddelMerkevare?.Legemiddel;
					break;
				case DataModel.MedicationType.Pakning:
					var legemiddelPakning =
						(DataModel.M30.V2013_10_08.OppfLegemiddelpakning)medicationService.GetOppfLegemiddelPakningByPakningId(vibItem.MedicationId);
					legemiddel = legemiddelPakning?.Legemiddel;
					break;
				case DataModel.MedicationType.Virkestoff:
					var legemiddelVirkestoff =
						(DataModel.M30.V2013_10_08.OppfLegemiddelVirkestoff)medicationService.
							GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(vibItem.MedicationId);
					legemiddel = legemiddelVirkestoff?.Legemiddel;
					break;
				case DataModel.MedicationType.Blanding:
					// With a PreparationId, the preparation is loaded using the item's
					// MedicationId parsed as a Guid; otherwise it wraps the mixture from the
					// item's prescription.
					if (vibItem.PrescriptionProperties.PreparationId.HasValue)
					{
						preparation = preparationService.LoadPreparation(new Guid(vibItem.MedicationId));
					}
					else
					{
						preparation = new Preparation
						{
							Legemiddelblanding = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding
						};
					}

					break;
				default:
					return null;
			}

			// Each case assigns only one of the three variables, so this returns that one, or
			// null.
			return legemiddel ?? (object)freeTextMedication ?? preparation;
		}
	}
}
