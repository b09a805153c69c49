/*
 * Builds the localized guidance text shown for a draft in a chain. It picks a message by the
 * item's draft state and by whether the previous draft's creator differs from the later editor or
 * recall proposer. The I18N singleton supplies every message, and the returned string is empty
 * when the item is null or its state has no case below.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>
    /// Provides guidance text for draft chains.
    /// </summary>
    public class DraftChainTextProvider : IDraftChainTextProvider
    {
        private readonly I18NProperties I18N = I18NProperties.Instance;

        public string GetGuidanceTextForDraftChains(VibItemInfoBase itemInfo)
        {
            var textString = string.Empty;

            if (itemInfo != null)
            {
                // The label passed to every message is decided by IsNib first, then IsFib, with
                // LIB for any item where neither flag is set.
                string vipName = itemInfo.IsNib ? "NIB" : itemInfo.IsFib ? "FIB" : "LIB";
                switch (itemInfo.CurrentDraftState)
                {
                    case DraftStates.Renew:
                        // The two-user wording is used only when the previous creator is known, an
                        // editor id exists and the two ids differ; otherwise the single-user
                        // wording names just the last editor.
                        textString = itemInfo.PreviousDraftCreatedBy != null && itemInfo.LastEditedByUserId.HasValue && itemInfo.PreviousDraftCreatedBy.Id != itemInfo.LastEditedByUserId.Value ? I18N.S01To05DraftImportToRenew(vipName, itemInfo.PreviousDraftCreatedBy.FullName, itemInfo.LastEditedBy) : I18N.S01To05DraftImportToRenewSingleUser(vipName, itemInfo.LastEditedBy);
                        break;
                    // RenewWithChange and Modify share one message pair, chosen by the same
                    // creator-versus-editor test as Renew.
                    case DraftStates.RenewWithChange:
                    case DraftStates.Modify:
                        textString = itemInfo.PreviousDraftCreatedBy != null 
                            && itemInfo.LastEditedByUserId.HasValue 
                            && itemInfo.PreviousDraftCreatedBy.Id != itemInfo.LastEditedByUserId.Value
                            ? I18N.S01To05DraftImportToRenewWithChange(vipName, itemInfo.PreviousDraftCreatedBy.FullName, itemInfo.LastEditedBy) 
                            : I18N.S01To05DraftImportToRenewWithChangeSingleUser(vipName, itemInfo.LastEditedBy);
                        break;
                    case DraftStates.CancelationOrStop:
                        // A recorded recall proposer takes precedence over the editor; a null or
                        // empty proposer id falls through to the editor comparison below. In the
                        // two-user branches the second name is LastChangeMadeByUserName, while the
                        // single-user branches use LastEditedBy.
                        if (itemInfo.PreviousDraftCreatedBy != null && itemInfo.RecallProposedByUserId != null && itemInfo.RecallProposedByUserId != Guid.Empty)
                        {
                            textString = itemInfo.PreviousDraftCreatedBy.Id != itemInfo.RecallProposedByUserId.Value
                                ? I18N.S01To05DraftImportToStopWithRecall(vipName, itemInfo.PreviousDraftCreatedBy.FullName, itemInfo.LastChangeMadeByUserName)
                                : I18N.S01To05DraftImportToStopWithRecallSingleUser(vipName, itemInfo.LastEditedBy);
                        }
                        else if(itemInfo.PreviousDraftCreatedBy != null && itemInfo.LastEditedByUserId.HasValue && itemInfo.PreviousDraftCreatedBy.Id != itemInfo.LastEditedByUserId.Value)
                           {
                               textString =  I18N.S01To05DraftImportToStop(vipName,  itemInfo.PreviousDraftCreatedBy.FullName,itemInfo.LastChangeMadeByUserName);
                           }
                        else
                        {
                            textString = I18N.S01To05DraftImportToStopSingleUser(vipName, itemInfo.LastEditedBy);
                        }

                        break;
                    case DraftStates.Recall:
                        // Recall compares the previous creator with the recall proposer rather
                        // than with the last editor.
                        textString = itemInfo.PreviousDraftCreatedBy != null && itemInfo.RecallProposedByUserId.HasValue && itemInfo.PreviousDraftCreatedBy.Id != itemInfo.RecallProposedByUserId.Value ? I18N.S01To05DraftImportToRecall(vipName, itemInfo.PreviousDraftCreatedBy.FullName, itemInfo.LastChangeMadeByUserName) : I18N.S01To05DraftImportToRecallSingleUser(vipName, itemInfo.LastEditedBy);
                        break;
                }
            }

            return textString;
        }
    }
}
