/*
 * Builds interaction warnings for a set of substance identifications, reading interaction,
 * substance and handled-treatment rows through one database context. The public method gets the
 * allowed display rules, pairs group A and group B substances of each matching interaction and
 * filters the pairs by display rule. It then converts each pair into an InteractionWarning and
 * enriches the list in place. The enrichment step joins medications against handled records to
 * build treatment handlers, then cross-links warnings that share a severity colour. All helpers
 * take the caller's context, so they must run while it is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using log4net;

namespace FM.Core.Repositories
{
	using FM.Common.DataModel.Warnings;
	using Impl;

	public partial class InteractionRepository : IInteractionRepository
	{
		/// <summary>
		/// Runs the whole synchronous pipeline on the thread pool with Task.Run. The result of each
		/// step feeds the next one, so the steps must run in this order.
		/// </summary>
		public async Task<List<InteractionWarning>> GetInteractions(List<string> substanceIdentifications, List<Guid> treatmentIds,
			Boolean showInvisibleInteractions) {

			return await Task.Run(() => {

				// One context serves every step and is disposed only after
				// PopulateExtendedInformation has finished mutating the warnings.
				using (var l_dbContext = DataBaseContextLibrary.GetDataBaseContext()) {

					var l_allowedDisplayRules = GetAllowedDisplayRules(showInvisibleInteractions);
					var l_interactions = GetInteractions(substanceIdentifications, treatmentIds,
						l_dbContext, l_allowedDisplayRules);
					var l_warnings = GetWarnings(l_interactions, l_dbContext);
					PopulateExtendedInformation(l_dbContext, l_warnings);
					return l_warnings;
				}
			});
		}



		/// <summary>
		/// Maps the visibility flag to the display rule characters an interaction must carry: only
		/// 'X' when invisible interactions are requested, otherwise 'L' or 'B'.
		/// </summary>
		private IEnumerable<char> GetAllowedDisplayRules(bool showInvisibleInteractions) {

			if(showInvisibleInteractions)
				return new[] { 'X' };

			return new[] { 'L', 'B' };
		}

		private List<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
			List<InteractionReferenceEntity>>> GetInteractions(List<string> substanceIdentifications,
			List<Guid>  treatmentIds, DataBaseContext l_dbContext, IEnumerable<char> allowedDisplayRules) {
			
				// Materialised once so that the group A and group B selections below work on the
				// same in-memory rows.
				var l_interactionSubstanceEntities = l_dbContext.InteractionSubstance.Where(
					substance => substanceIdentifications.Contains(substance.SubstanceIdentification))
					.ToList();

				var l_interactionIds = l_interactionSubstanceEntities.Select(
						interaction => interaction.InteractionId).ToList();

				var l_interactionEntities = l_dbContext.Interaction.Where(interaction => l_interactionIds.Contains(interaction.Id))
					.ToList();

				// Self-join by InteractionId: each group A row pairs with each group B row of the
				// same interaction. For example, interaction 7 with A1 in group A and B1, B2 in
				// group B yields (A1,B1) and (A1,B2). A row flagged for both groups also pairs
				// with itself.
				var l_substancePairs = l_interactionSubstanceEntities.Where(substance => substance.InteractionGroupAMember)
					.Join(l_interactionSubstanceEntities.Where(substance => substance.InteractionGroupBMember),
						medicationA => medicationA.InteractionId, medicationB => medicationB.InteractionId,
						(medicationA, medicationB) => new Tuple<InteractionSubstanceEntity, InteractionSubstanceEntity>(medicationA, medicationB))
					.ToList();

				// Attaches the interaction entity and an empty reference list to each pair. A pair
				// is kept only if at least one of the interaction's display rules is in the
				// allowed set.
				return l_substancePairs.Select(
					interaction => new Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
						List<InteractionReferenceEntity>>(l_interactionEntities.FirstOrDefault(
							x => x.Id == interaction.Item2.InteractionId), interaction.Item1, interaction.Item2,
						new List<InteractionReferenceEntity>()))
					.Where(interaction => interaction.Item1.InteractionDisplayRuleEntities.Select(
						rule => rule.DisplayRule).Intersect(allowedDisplayRules).Any())
					.ToList();
			} 
		/// <summary>
		/// Converts each tuple one to one, in order. The reference list and the context argument
		/// are not read.
		/// </summary>
		private List<InteractionWarning> GetWarnings(List<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
			List<InteractionReferenceEntity>>> interactions, DataBaseContext l_dbContext) {

			return
				interactions.Select(
					interaction => ConvertToInteractionWarning(interaction.Item1, interaction.Item2, interaction.Item3))
					.ToList();
		}

		private void PopulateExtendedInformation(DataBaseContext l_dbContext, List<InteractionWarning> l_interactions) {

			// Deduplicates medications across all warnings by Hash and keeps the TreatmentId of
			// the first medication in each group.
			var l_medicationsToCheck = l_interactions.SelectMany(interaction => interaction.Medications)
				.GroupBy(medication => medication.Hash).Select(
					medication => new Tuple<string, Guid?>(medication.Key,
						medication.First().TreatmentId));

			// FestInteractionIds of interactions whose first two substance identifications differ.
			// This query is not materialised here.
			var l_interactionIds = l_dbContext.Interaction.Where(interaction => SubstanceIdentificationsAreNotEqual(interaction)).Select(
				interaction => interaction.FestInteractionId);

			var l_handled = l_dbContext.InteractionTreatmentsHandled.ToList();
			var l_allInteractionEntities = l_dbContext.Interaction.ToList();

			// Handled rows with neither medication set whose interaction is in that set. Missing
			// treatment ids become Guid.Empty, so these rows match only untreated substances
			// below.
			var l_handledInteractions = l_handled.Where(
				handled => handled.MedicationA == null && handled.MedicationB == null && l_interactionIds.Contains(
					l_allInteractionEntities.FirstOrDefault(
						interaction => interaction.Id == handled.InteractionId).FestInteractionId)).ToList()
				.Select(
					handled => new Tuple<String, Guid, Guid, string, string, DateTime?, bool>(
						l_allInteractionEntities.FirstOrDefault(interaction => interaction.Id == handled.InteractionId).FestInteractionId,
						handled.MedicationATreatmentId.GetValueOrDefault(),
						handled.MedicationBTreatmentId.GetValueOrDefault(), handled.Comment, handled.SupervisingPharmacist,
						handled.HandledTimestamp, handled.Visible));

			// Handled rows carrying both treatment ids. Both lists share one tuple layout:
			// FestInteractionId, treatment A id, treatment B id, comment, supervising pharmacist,
			// timestamp, visible.
			var l_handledTreatments = l_handled.Where(
				handled => handled.MedicationATreatmentId.HasValue && handled.MedicationBTreatmentId.HasValue).ToList()
				.Select(
					handled => new Tuple<String, Guid, Guid, string, string, DateTime?, bool>(
						l_allInteractionEntities.FirstOrDefault(interaction => interaction.Id == handled.InteractionId).FestInteractionId,
						handled.MedicationATreatmentId.Value,
						handled.MedicationBTreatmentId.Value, handled.Comment, handled.SupervisingPharmacist,
						handled.HandledTimestamp, handled.Visible));


			var l_interactionEntities = l_dbContext.Interaction.ToList();

			// Links each deduplicated medication to its substance rows and their interactions,
			// giving (substance id, FestInteractionId, treatment id, empty check result). A
			// medication with a treatment id survives the first filter only if a handled-treatment
			// row has the same FestInteractionId and the matching side id. Treatment A must match
			// for a group A substance, treatment B for a group B one. The second join pairs
			// survivors with every handled row of that interaction. The last filter repeats the
			// side check and requires both handled ids to be Guid.Empty when the medication has no
			// treatment id.
			l_medicationsToCheck.Join(
				l_dbContext.InteractionSubstance, medication => medication.Item1, substance => substance.SubstanceIdentification,
				(medication, substance) => new Tuple<Tuple<string, Guid?>, InteractionSubstanceEntity>(medication, substance))
				.Join(l_interactionEntities, substance => substance.Item2.InteractionId, interaction => interaction.Id,
					(substance, interaction) => new Tuple<string, string, Guid?, InteractionCheckResult>(substance.Item2.SubstanceIdentification,
						interaction.FestInteractionId, substance.Item1.Item2, InteractionCheckResult.Empty()))
				.Where(x => !x.Item3.HasValue || l_handledTreatments.Any(
					y => x.Item2 == y.Item1 &&
						( x.Item3.Value == y.Item2 && l_dbContext.InteractionSubstance.FirstOrDefault(
							substance => x.Item1 == substance.SubstanceIdentification).InteractionGroupAMember ||
						  x.Item3.Value == y.Item3 && l_dbContext.InteractionSubstance.FirstOrDefault(
							  substance => x.Item1 == substance.SubstanceIdentification).InteractionGroupBMember))).Join(
					l_handledInteractions.Concat(l_handledTreatments), substance => substance.Item2, handled => handled.Item1,
					(substance, handled) => new Tuple<Tuple<string, string, Guid?, InteractionCheckResult>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>(
						substance, handled)).Where(
					x => (!x.Item1.Item3.HasValue || ((l_dbContext.InteractionSubstance.FirstOrDefault(
						substance => x.Item1.Item1 == substance.SubstanceIdentification).InteractionGroupAMember &&
					  x.Item1.Item3 == x.Item2.Item2) || (l_dbContext.InteractionSubstance.FirstOrDefault(
						  substance => x.Item1.Item1 == substance.SubstanceIdentification).InteractionGroupBMember &&
														x.Item1.Item3 == x.Item2.Item3))) &&
						 (x.Item1.Item3.HasValue || (x.Item2.Item2 == Guid.Empty && x.Item2.Item3 == Guid.Empty))).ToList().ForEach(x => {

							 // Prefers treatment A's id, falls back to B's, and stays null when
							 // both are Guid.Empty. For example, A = g1 and B = Guid.Empty gives
							 // g1.
							 Guid? l_treatmentId = null;

							 if(x.Item2.Item2 != Guid.Empty)
								 l_treatmentId = x.Item2.Item2;
							 else if(x.Item2.Item3 != Guid.Empty)
								 l_treatmentId = x.Item2.Item3;

							 // Note the argument order: the pharmacist (Item5) is passed before
							 // the comment (Item4), followed by the timestamp and the visible
							 // flag.
							 var l_treatmentAHandler = new TreatmentHandler(l_dbContext, x.Item1.Item2,
								 x.Item1.Item4.InteractionMedicationItems.First(medication => medication.SubstanceIdentification ==
																							  Constants.TREATMENT_A_SUBSTANCE_IDENTIFICATION).Hash,
								 l_treatmentId, x.Item2.Item5, x.Item2.Item4, x.Item2.Item6, x.Item2.Item7);

							 // Same arguments as the A handler, except the hash comes from the
							 // treatment B medication item. Each surviving match adds one handler
							 // per side.
							 var l_treatmentBHandler = new TreatmentHandler(l_dbContext, x.Item1.Item2,
								 x.Item1.Item4.InteractionMedicationItems.First(medication => medication.SubstanceIdentification ==
																							  Constants.TREATMENT_B_SUBSTANCE_IDENTIFICATION).Hash,
								 l_treatmentId, x.Item2.Item5, x.Item2.Item4, x.Item2.Item6, x.Item2.Item7);

							 x.Item1.Item4.TreatmentHandlers.Add(l_treatmentAHandler);
							 x.Item1.Item4.TreatmentHandlers.Add(l_treatmentBHandler);
						 });


			// Each red warning lists the FestInteractionIds of all other red warnings. With red
			// F1, F2 and F3, F1 gets [F2, F3]. Warnings sharing one FestInteractionId are not
			// listed against each other.
			l_interactions.Where(interaction => interaction.HasRedInteraction).ToList().ForEach(
				interaction => interaction.InteractsRedAgainst.AddRange(
					l_interactions.Where(
						x =>
							x.FestInteractionId != interaction.FestInteractionId &&
							x.HasRedInteraction).Select(x => x.FestInteractionId)));

			// Same cross-linking as for red, for orange warnings.
			l_interactions.Where(interaction => interaction.HasOrangeInteraction).ToList().ForEach(
				interaction => interaction.InteractsOrangeAgainst.AddRange(
					l_interactions.Where(
						x =>
							x.FestInteractionId != interaction.FestInteractionId &&
							x.HasOrangeInteraction).Select(x => x.FestInteractionId)));

			// Same cross-linking as for red, for green warnings.
			l_interactions.Where(interaction => interaction.HasGreenInteraction).ToList().ForEach(
				interaction => interaction.InteractsGreenAgainst.AddRange(
					l_interactions.Where(
						x =>
							x.FestInteractionId != interaction.FestInteractionId &&
							x.HasGreenInteraction).Select(x => x.FestInteractionId)));
		}

		/// <summary>
		/// Compares only the first two substance identifications of the interaction, so an
		/// interaction with fewer than two substances throws on indexing.
		/// </summary>
		private bool SubstanceIdentificationsAreNotEqual(InteractionEntity interactionEntity) {

			var l_substanceIdentifications =
				interactionEntity.InteractionSubstanceEntities.Select(
					substance => substance.SubstanceIdentification).ToList();

			return l_substanceIdentifications[0] != l_substanceIdentifications[1];
		}
		

		private InteractionWarning ConvertToInteractionWarning(InteractionEntity interactionEntity, InteractionSubstanceEntity medicationAEntity,
			InteractionSubstanceEntity medicationBEntity) {
	


			// The warning carries three medications in a fixed order: a treatment C placeholder,
			// then A, then B.
			var l_medicationC = new InteractionMedication(Constants.TREATMENT_C_SUBSTANCE_IDENTIFICATION);

			var l_medicationA = new InteractionMedication(medicationAEntity.SubstanceIdentification);

			var l_medicationB = new InteractionMedication(medicationBEntity.SubstanceIdentification);

			// Hash is set to the substance identification, which is the key
			// PopulateExtendedInformation groups and joins medications on.
			l_medicationA.Hash = medicationAEntity.SubstanceIdentification;
			l_medicationA.Preparat = medicationAEntity.Preparat;
			l_medicationA.Substance = medicationAEntity.Substance;
			l_medicationA.ATC = medicationAEntity.Atc;
			l_medicationA.ATCName = medicationAEntity.AtcName;
			l_medicationA.MedicationARoot = medicationAEntity.InteractionGroupAMember;
			l_medicationA.RouteOfAdministration = medicationAEntity.RouteOfAdministration;

			l_medicationB.Hash = medicationBEntity.SubstanceIdentification;
			l_medicationB.Preparat = medicationBEntity.Preparat;
			l_medicationB.Substance = medicationBEntity.Substance;
			l_medicationB.ATC = medicationBEntity.Atc;
			l_medicationB.ATCName = medicationBEntity.AtcName;
			// MedicationARoot comes from group A membership for both A and B, so B is also a root
			// when its row is a group A member.
			l_medicationB.MedicationARoot = medicationBEntity.InteractionGroupAMember;
			l_medicationB.RouteOfAdministration = medicationBEntity.RouteOfAdministration;

			try {
			
				// Navigation properties are read while building the warning, so a missing severity
				// or type entity throws inside this try.
				return new InteractionWarning {
					ID = interactionEntity.Id,
					FestInteractionId = interactionEntity.FestInteractionId,
					Title = interactionEntity.InteractionTitle,
                    AlternativeTitle = interactionEntity.AlternativeTitle,
                    Information = interactionEntity.InteractionSummary,
					ChangedDate = interactionEntity.ChangeDate,
					ApprovalDate = interactionEntity.InteractionApprovalDateDnm,
					ApprovedBy = interactionEntity.ApprovedBy,
					ChangedBy = interactionEntity.ChangedBy,
					WriteInInteractionDetails = interactionEntity.WriteInInteractionDetails,
					InteractionNewsText = interactionEntity.InteractionNewsText,
					ExpectedEffect = interactionEntity.ExpectedEffect,
					ClinicalConsequences = interactionEntity.ClinicalConsequences,



					MedicationATreatmentId = medicationAEntity.InteractionGroupAMember ? (Guid?)null : Guid.Empty,
					MedicationBTreatmentId = medicationBEntity.InteractionGroupAMember ? (Guid?)null : Guid.Empty,
				
					MedicationRoots = new[] { (string)null },
				
					Medications = new[] { l_medicationC, l_medicationA, l_medicationB },

					Severity = interactionEntity.InteractionSeverityEntity.SortOrder == (int)InteractionWarning.InteractionSeverity.Green ?
						InteractionWarning.InteractionSeverity.Green :
						interactionEntity.InteractionSeverityEntity.SortOrder == (int)InteractionWarning.InteractionSeverity.Orange ?
							InteractionWarning.InteractionSeverity.Orange : InteractionWarning.InteractionSeverity.Red,

					InteractionWarningCheckType = (interactionEntity.InteractionTypeEntity.CheckType == (int)InteractionWarningCheckType.MedicationAMedicationB ?
						InteractionWarningCheckType.MedicationAMedicationB : interactionEntity.InteractionTypeEntity.CheckType == (int)InteractionWarningCheckType.AllMinusMedicationA ?
							InteractionWarningCheckType.AllMinusMedicationA : InteractionWarningCheckType.MedicationAAll),
				};
			}
			catch(Exception)
			{
				// Any construction failure is logged with a fixed message. The bare throw then
				// rethrows it with its original stack trace.
				log.Error("Invalid Interaction id supplied");
				throw;
			}


		}
		
	}
}
