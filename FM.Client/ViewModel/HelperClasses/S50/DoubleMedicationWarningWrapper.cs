/*
 * Wraps a double-medication warning and decides, from the user's role, the context and the
 * requested action, whether the warning must be marked handled and whether its additional-info
 * text may be edited, needs approval or is in error. The constructor derives these flags in a
 * dependent order and then calls PrepareWarning and CheckErrorConditions. CheckErrorConditions
 * recomputes the requirement, edit and visibility flags from the current state. HasError and
 * ErrorMessages are built from the same two checks, handling and additional info.
 */
using System.Collections.Generic;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Client.Model;

namespace FM.Client.ViewModel.HelperClasses.S50
{
    public class DoubleMedicationWarningWrapper : BaseInteractionWarningWrapper
    {
        /// <summary>
        /// Used only by HasAdditionalInfoError, to flag non-empty additional info that it rejects.
        /// </summary>
        private readonly IValidateBruksomrade validateBruksomrade;

        /// <summary>
        /// The user must handle the warning. Declare in what way e.g. contact doctor, change dosage, change
        /// routine, cancel one medication.
        /// </summary>
        public override bool HasHandlingError => MarkAsHandledIsRequired && !IsMarkedAsHandled;


        /// <summary>
        /// If additional info is required
        ///1. If additional info is needed by user and additional info is empty (text box must be shown)
        ///OR
        ///2. Context needs approval (text box will be disabled. A read-only violet line must be shown)
        ///OR
        ///3. The info text is not accepted by the S15 check.
        /// </summary>
        public override bool HasAdditionalInfoError =>
        (AdditionalInfoIsRequired && ((AdditionalInfoNeedsApproval && !IsAdditionalInfoApproved) || (EditingAdditionalInfo && !AdditionalInformationEdited))) ||
        (CanAddAdditionalInfo && !(string.IsNullOrEmpty(AdditionalInfo)) && !validateBruksomrade.IsValid(AdditionalInfo));

        public override string HandledWarningMessage => I18NProperties.Instance.S50DoubleMedicationWarningHandledRequired;
        public override string AdditionalInfoWarningMessage => AdditionalInfoNeedsApproval ?
        I18NProperties.Instance.S50MedicationWarningAdditionalInfoApproval : I18NProperties.Instance.S50DoubleMedicationWarningAdditionalInfoError;

        public override bool HasError => HasHandlingError || HasAdditionalInfoError;
        
        /// <summary>
        /// Builds a new list on each read, with at most two messages: the handling message first,
        /// then the approval or generic message chosen by AdditionalInfoWarningMessage.
        /// </summary>
        public override List<string> ErrorMessages
        {
            get
            {
                var warnings = new List<string>();
                if (HasHandlingError)
                {
                    warnings.Add(I18NProperties.Instance.S50DoubleMedicationWarningHandledRequired);
                }

                if (HasAdditionalInfoError)
                {
                    warnings.Add(AdditionalInfoWarningMessage);
                }

                return warnings;
            }
        }

        public override string MedicationADisplayName => Warning.MedicationA;

        public override string MedicationBDisplayName => Warning.MedicationB;

        public DoubleMedicationWarningWrapper(DoubleMedicationWarning doubleMedicationWarning,
            IContext context, ICheckUserRoles checkUserRoles,
            MedicationWarningActionTypeEnum warningAction, IValidateBruksomrade validateBruksomrade, IWarningService warningService) : base(doubleMedicationWarning, warningAction, context, checkUserRoles, warningService)
        {
            this.validateBruksomrade = validateBruksomrade;
            IsDoctor = checkUserRoles.IsDoctor(context.User, true);
            MarkAsHandledIsRequired = IsHandlingRequired(context, checkUserRoles);
            // A doctor may mark the warning handled even when handling is not required.
            CanMarkAsHandled = MarkAsHandledIsRequired || IsDoctor;

            // Provisional value; CheckErrorConditions, called below, overwrites it with
            // AdditionalInfoIsAvailable && CanEditAdditionalInfo.
            CanAddAdditionalInfo = !context.IsReadOnly;

            // Outside a PLL-maintained context the caption gets an empty suffix.
            AdditionalInfoCaption = I18NProperties.Instance.S50DoubleMedicationWarningComment(context.IsPllMaintained ? I18NProperties.Instance.S50WarningCommentPll : "");

            // After the warning is marked handled, only a doctor keeps access to the text.
            AdditionalInfoIsAvailable = !context.IsReadOnly && ValidForHandling && (!IsMarkedAsHandled || IsDoctor);

            // Needs CanMarkAsHandled and AdditionalInfoIsAvailable set above. Example: a doctor, a
            // Normal action, an editable context and existing text give true, so editing is
            // disabled and the accept control is shown.
            AdditionalInfoNeedsApproval = (warningAction == MedicationWarningActionTypeEnum.Normal || warningAction == MedicationWarningActionTypeEnum.RenewWithChange) && (AdditionalInfoIsAvailable && CanMarkAsHandled) && !string.IsNullOrWhiteSpace(AdditionalInfo);

            CanEditAdditionalInfo = !AdditionalInfoNeedsApproval;
            AcceptAdditionalInfoVisibility = AdditionalInfoNeedsApproval ? Visibility.Visible : Visibility.Collapsed;

            // Must come after all flags above, because CheckErrorConditions reads them.
            PrepareWarning();
            CheckErrorConditions();

        }

        /// <summary>
        /// Required only for a valid warning, a doctor user and a PLL-maintained context, and then
        /// only if the context demands handling before sending PLL or the action is Change or
        /// Accept.
        /// </summary>
        private bool IsHandlingRequired(IContext context, ICheckUserRoles checkUserRoles)
        {
            return ValidForHandling && checkUserRoles.IsDoctor(context.User, true) &&
                   context.IsPllMaintained && (context.HandlingWarningsIsRequiredBeforeSendingPll ||
                   WarningAction == MedicationWarningActionTypeEnum.Change || WarningAction == MedicationWarningActionTypeEnum.Accept);
        }



        public override void CheckErrorConditions()
        {

            // This is the same condition HasAdditionalInfoError tests next to this flag, so it
            // must be recomputed whenever the approval or editing state changes.
            AdditionalInfoIsRequired = (AdditionalInfoNeedsApproval && !IsAdditionalInfoApproved) ||
                                       (EditingAdditionalInfo && !AdditionalInformationEdited);

            // While approval is needed, CanEditAdditionalInfo is false, so the validity part of
            // HasAdditionalInfoError stops applying.
            CanAddAdditionalInfo = AdditionalInfoIsAvailable && CanEditAdditionalInfo;

            // Warnings are shown only for warnings valid for handling, and the second line must
            // follow the CanAddAdditionalInfo update it depends on.
            ShowHandledWarning = HasHandlingError && ValidForHandling;
            ShowAdditionalInfoWarning = HasAdditionalInfoError && ValidForHandling;
        }


    }
}
