using VALMEBEX.Common.DataModel.Warnings;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Core.Repositories.Impl;
using System.Data.Linq;

namespace FM.Core.Repositories
{
  /// <summary>
  /// Implementation of the IInteractionRepository
  /// </summary>
  public partial class InteractionRepository : IInteractionRepository
  {
    /// <summary>
    /// For each of the "medications" that had interactions (red,orange,green) call this to updat its lists of interactions.
    /// </summary>
    /// <param name="medicationBList">The medications the current medication interacts with.</param>
    /// <param name="currentMedication">The medication whose interaction lists are updated.</param>
    /// <param name="severity">The severity of the interaction.</param>
    /// <param name="handledInteractions">Interactions that have been marked as handled.</param>
    /// <param name="handledTreatments">Treatments whose interactions have been marked as handled.</param>
    /// <param name="db">Data context used to look up user names.</param>
    private void UpdateInteractionsForMedication(InteractionSubstanceEntity medicationASubstance, InteractionSubstanceEntity medicationBSubstance, List<Tuple<string, Guid?>> medicationBList, Tuple<InteractionMedication, LibItemInfo> currentMedication, InteractionWarning.InteractionSeverity severity, IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> handledInteractions, List<InteractionTreatmentsHandledEntity> handledTreatments, FmDataContext db)
    {
      // A handled interaction is matched in either direction, current-to-B or B-to-current, so the
      // pair counts as handled regardless of which medication it was recorded under. Only the
      // first match is used when several exist.
      var medicationList = medicationBList
        .Select(medicationB => new
      {
        medicationB,
        handledInteraction = handledInteractions.FirstOrDefault(interaction =>
          (interaction.Item2 == currentMedication.Item2.HistoryGroupId && interaction.Item3 == medicationB.Item2)
          || (interaction.Item2 == medicationB.Item2 && interaction.Item3 == currentMedication.Item2.HistoryGroupId))
      })
        .Select(x => new
      {
        x.medicationB,
        x.handledInteraction,
        handledTreatment = handledTreatments.FirstOrDefault(y => y.TreatmentId == currentMedication.Item2.HistoryGroupId || y.TreatmentId == x.medicationB.Item2)
      })
        .Select(x => new
      {
        MedicationName = x.medicationB.Item1,
        MedicationId = x.medicationB.Item2,
        HandledComment = x.handledInteraction != null ? x.handledInteraction.Item4 : null,
        HandledUser = x.handledInteraction != null ? x.handledInteraction.Item5 : (x.handledTreatment != null && x.handledTreatment.UserEntity != null ? x.handledTreatment.UserEntity.GetUserFullname(db) : null),
        HandledDateTime = x.handledInteraction != null ? x.handledInteraction.Item6 : null
      }).ToList();

      // These flags only ever turn on: once true they stay true across repeated calls, so a
      // medication involved in several warnings keeps every severity it has met. Resetting them
      // here would lose severities set by earlier calls.
      currentMedication.Item2.HasRedInteraction = currentMedication.Item2.HasRedInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Red ? true : false);
      currentMedication.Item2.HasOrangeInteraction = currentMedication.Item2.HasOrangeInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Orange ? true : false);
      currentMedication.Item2.HasGreenInteraction = currentMedication.Item2.HasGreenInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Green ? true : false);

      // Entries are appended, never replaced, so calling this twice for the same pair adds
      // duplicate tooltip lines. An empty medication list still sets the severity flag above but
      // adds no lines.
      if (severity == InteractionWarning.InteractionSeverity.Red)
      {
        currentMedication.Item2.InteractsRedAgainst.AddRange(medicationList.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }

      if (severity == InteractionWarning.InteractionSeverity.Orange)
      {
        currentMedication.Item2.InteractsOrangeAgainst.AddRange(medicationList.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }

      if (severity == InteractionWarning.InteractionSeverity.Green)
      {
        currentMedication.Item2.InteractsGreenAgainst.AddRange(medicationList.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }
    }

    /// <summary>
    ///  For each of the "medications" that had interactions (red,orange,green) call this to updat its lists of interactions.
    ///  The medication at the second level in the warning
    /// </summary>
    /// <param name="medicationAList">The medications the current medication interacts with.</param>
    /// <param name="currentMedication">The medication whose interaction lists are updated.</param>
    /// <param name="severity">The severity of the interaction.</param>
    /// <param name="handledInteractions">Interactions that have been marked as handled.</param>
    /// <param name="handledTreatments">Treatments whose interactions have been marked as handled.</param>
    /// <param name="db">Data context used to look up user names.</param>
    private void UpdateInteractionsForSubMedication(
          InteractionSubstanceEntity medicationASubstance,
          InteractionSubstanceEntity medicationBSubstance,
          List<Tuple<string, Guid?>> medicationAList,
          Tuple<InteractionMedication, LibItemInfo> currentMedication,
          InteractionWarning.InteractionSeverity severity,
          IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> handledInteractions,
          List<InteractionTreatmentsHandledEntity> handledTreatments,
          FmDataContext db)
    {
      // Unlike the first method, this query is not materialized with ToList, so it is evaluated
      // once per matching severity branch below; only one branch can match, so each lookup and
      // GetUserFullname call runs at most once per call.
      var medicationList2 = medicationAList
        .Select(medicationA => new
      {
        medicationA,
        handledInteraction = handledInteractions.FirstOrDefault(interaction =>
          (interaction.Item2 == currentMedication.Item2.HistoryGroupId && interaction.Item3 == medicationA.Item2)
          || (interaction.Item2 == medicationA.Item2 && interaction.Item3 == currentMedication.Item2.HistoryGroupId))
      })
        .Select(x => new
      {
        x.medicationA,
        x.handledInteraction,
        handledTreatment = handledTreatments.FirstOrDefault(y => y.TreatmentId == currentMedication.Item2.HistoryGroupId || y.TreatmentId == x.medicationA.Item2)
      })
        .Select(x => new
      {
        MedicationName = x.medicationA.Item1,
        MedicationId = x.medicationA.Item2,
        HandledComment = x.handledInteraction != null ? x.handledInteraction.Item4 : null,
        HandledUser = x.handledInteraction != null ? x.handledInteraction.Item5 : (x.handledTreatment != null && x.handledTreatment.UserEntity != null ? x.handledTreatment.UserEntity.GetUserFullname(db) : null),
        HandledDateTime = x.handledInteraction != null ? x.handledInteraction.Item6 : null
      });

      // Same accumulate-only rule as in UpdateInteractionsForMedication: flags from earlier calls
      // are kept, and this call can only add its own severity.
      currentMedication.Item2.HasRedInteraction = currentMedication.Item2.HasRedInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Red ? true : false);
      currentMedication.Item2.HasOrangeInteraction = currentMedication.Item2.HasOrangeInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Orange ? true : false);
      currentMedication.Item2.HasGreenInteraction = currentMedication.Item2.HasGreenInteraction ? true : (severity == InteractionWarning.InteractionSeverity.Green ? true : false);

      // The tooltip lines are built in the same way as in UpdateInteractionsForMedication, so both
      // sides of an interaction show the same handled user, date and comment.
      if (severity == InteractionWarning.InteractionSeverity.Red)
      {
        currentMedication.Item2.InteractsRedAgainst.AddRange(medicationList2.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }

      if (severity == InteractionWarning.InteractionSeverity.Orange)
      {
        currentMedication.Item2.InteractsOrangeAgainst.AddRange(medicationList2.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }

      if (severity == InteractionWarning.InteractionSeverity.Green)
      {
        currentMedication.Item2.InteractsGreenAgainst.AddRange(medicationList2.Select(c => FormatInteractionTooltip(c.MedicationName, c.HandledUser, c.HandledDateTime, c.HandledComment)));
      }
    }
  }
}
