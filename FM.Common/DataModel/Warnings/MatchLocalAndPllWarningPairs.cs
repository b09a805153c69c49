using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Utilities;

namespace FM.Common.DataModel.Warnings
{
    public class MatchLocalAndPllWarningPairs
    {
        public enum MatchResult
        {
            KeepLocal,
            KeepBoth,
            MergePll,
            None
        }

        /// <summary>
        /// Decides how one locally handled warning relates to one warning of the same type from the
        /// central list.
        /// </summary>
        public static MatchResult Match(HandledLocalInteraction warning, HandledInteractionWarning pll)
        {
            // pre: warning.Type == InteractionWarning || warning.Warning.Type == DoubleMedicationWarning
            //      pll.InteractionWarningType == "InteractionWarning || pll.InteractionWarningType == "DoubleMedicationWarning"
            //      warning.Type == InteractionWarning && pll.InteractionWarningType == "InteractionWarning"
            //      ||
            //      warning.Type == DoubleMedicationWarning && pll.InteractionWarningType == "DoubleMedicationWarning"

            var local = warning.Warning;
            var result = MatchResult.None;
            // An id match, directly or through any history entry, wins over every treatment-based
            // rule below.
            if (local.Id != null && local.Id != Guid.Empty && local.Id == pll.Id || 
                (warning.History != null && warning.History.Any(x => x.HandledInteractionId != Guid.Empty && x.HandledInteractionId == pll.Id)))
            {
                result = MatchResult.KeepLocal;
            }
            else if (pll.SameTreatmentReference(local))
            {
                // Same treatments but differing content keep both warnings unless the checks below
                // refine it.
                result = MatchResult.KeepBoth;

                // For a double-medication local the cast gives null, so this only holds when the
                // central FestInteractionId is also null.
                if ((local as InteractionWarning)?.FestInteractionId == pll.FestInteractionId)
                {
                    // Same words, same time and same handler Hpr mean the central entry is this
                    // local handling echoed back.
                    if (local.AdditionalInformation.HasSameWords(pll.AdditionalInformation) && local.HandledTimeStamp == pll.HandledTimeStamp)
                    {
                        if (local.HandledByPractitioner?.Hpr == pll.HandledByPractitioner?.Hpr)
                        {
                            result = MatchResult.KeepLocal;
                            return result;
                        }
                    }

                    // A local warning already handled with a time keeps its own handling, so
                    // KeepBoth stands.
                    if (local.IsMarkedAsHandled && local.HandledTimeStamp != null)
                    {
                        return result;
                    }

                    // Takes over the central handling only when the local note is empty or says
                    // the same thing.
                    if (string.IsNullOrEmpty(local.AdditionalInformation) || local.AdditionalInformation.HasSameWords(pll.AdditionalInformation))
                    {
                        result = MatchResult.MergePll;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Match a local warning with all Plls of the same interaction type.
        /// Merge the local if a Pll with same treatment reference found.
        /// Matching Plls are removed from param, merged locals returned.
        /// </summary>
        /// <param name="warning"></param>
        /// <param name="plls"></param>
        /// <returns></returns>
        public static List<InteractionWarningBase> MatchAndMerge(HandledLocalInteraction warning, List<HandledInteractionWarning> plls)
        {
            var mergedLocalWarnings = new List<InteractionWarningBase>();
            if (warning?.Warning != null)
            {
                var localMerged = false;
                if (plls != null && plls.Count > 0)
                {
                    // Must match the type strings that InteractionWarningType uses, or no central
                    // entry is ever matched.
                    var warningType = warning.Warning is DoubleMedicationWarning ? "DoubleMedicationWarning" : "InteractionWarning";

                    // match and merge all local with all pll warnings
                    //      - remove matching pll from list
                    //      - add merged local to list
                    for (var i = plls.Count - 1; i >= 0; i--)
                    {
                        var pll = plls[i];
                        if (pll.InteractionWarningType != warningType)
                        {
                            continue;
                        }
                        var result = Match(warning, pll);
                        switch (result)
                        {
                            case MatchResult.KeepLocal:
                                mergedLocalWarnings.Add(warning.Warning);
                                plls.RemoveAt(i);
                                localMerged = true;
                                break;
                            case MatchResult.MergePll:
                                mergedLocalWarnings.Add(warning.Warning.CopyWithMerge(pll));
                                plls.RemoveAt(i);
                                localMerged = true;
                                break;
                            case MatchResult.KeepBoth:
                                mergedLocalWarnings.Add(warning.Warning);
                                // Interaction with a different FestInteractionId: a central entry
                                // not read from the register becomes an InteractionNotFoundWarning
                                // built from the local one, otherwise it is added as is; same id
                                // or a double medication gives a merged copy of the local.
                                mergedLocalWarnings.Add(warningType == "InteractionWarning" ?
                                    (warning.Warning as InteractionWarning)?.FestInteractionId != pll.FestInteractionId ? pll.NotReadFromFest ? new InteractionNotFoundWarning(warning.Warning as InteractionWarning).CopyWithMerge(pll) : pll :
                                                                                                                            (warning.Warning as InteractionWarning).CopyWithMerge(pll) :
                                    (warning.Warning as DoubleMedicationWarning).CopyWithMerge(pll));
                                plls.RemoveAt(i);
                                localMerged = true;
                                break;
                        }
                    }
                }

                // With no match, or with no central entries, the local warning is still returned
                // once.
                if (!localMerged)
                {
                    mergedLocalWarnings.Add(warning.Warning);
                }
            }

            return mergedLocalWarnings;
        }

        /// <summary>
        /// Merge and match locals with plls.
        /// Locals list could be empty list, null or not an empty list containing null.
        /// Plls list could be empty list, null or not an empty list containing null.
        /// 
        /// Case 
        ///      locals empty or nulls   plls returned
        ///      locals not null         locals returned
        ///
        /// </summary>
        /// <param name="locals"></param>
        /// <param name="plls"></param>
        /// <returns></returns>
        public static List<InteractionWarningBase> GetMergedAndMatched(IList<HandledLocalInteraction> locals, IEnumerable<HandledInteractionWarning> plls)
        {
            // Returns null when locals is empty and plls is null.
            List<InteractionWarningBase> mergedAndMatchedWarnings = null;
            if (locals != null && locals.Count > 0)
            {
                // Copied to a list because MatchAndMerge removes matched entries; the caller's
                // sequence stays unchanged.
                var pllList = plls?.ToList();
                if (pllList != null && pllList.Count > 0)
                {
                    mergedAndMatchedWarnings = new List<InteractionWarningBase>();
                    foreach (var local in locals)
                    {
                        mergedAndMatchedWarnings.AddRange(MatchAndMerge(local, pllList));
                    }

                    // Add all remaining Plls not matched but unchanged
                    // Assuming Match all local and all plls. Iterate remaining plls.
                    // The few remaining Plls should be returned unchanged.
                    foreach (var pll in pllList)
                    {
                        mergedAndMatchedWarnings.Add(pll.InteractionWarningType == "InteractionWarning" ? pll.NotReadFromFest ? new InteractionNotFoundWarning().CopyWithMerge(pll) : pll :
                                                                                                           new DoubleMedicationWarning().CopyWithMerge(pll));
                    }
                }
                else
                {
                    // With no central entries, locals are returned as they are, including null
                    // Warning values.
                    mergedAndMatchedWarnings = locals.Select(x => x.Warning).ToList();
                }
            }
            else if (plls != null)
            {
                mergedAndMatchedWarnings = new List<InteractionWarningBase>();
                foreach (var pll in plls)
                {
                    mergedAndMatchedWarnings.Add(pll.InteractionWarningType == "InteractionWarning" ? pll.NotReadFromFest ? new InteractionNotFoundWarning().CopyWithMerge(pll) : pll :
                                                                                                           new DoubleMedicationWarning().CopyWithMerge(pll));
                }
            }
            return mergedAndMatchedWarnings;
        }
    }
}
