/*
 * Wraps an interaction warning that has already been handled, adding the handling record's id, its
 * active flag, the optional time it was handled and who handled it. The constructor sets
 * HideHandledCheckbox to true after the base constructor has run.
 */
using System;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S50;
using FM.Common.DataModel.Warnings;

namespace FM.Client.ViewModel
{
    public class HandledInteractionWarningWrapper : InteractionWarningWrapper
    {
        public HandledInteractionWarningWrapper(InteractionWarning interactionWarning, IStartWebBrowser browser, Guid handledInteractionId, bool isActive, DateTime? handledTimestamp, string handledBy) : base(interactionWarning, browser)
        {
            HideHandledCheckbox = true;
            HandledInteractionId = handledInteractionId;
            IsActive = isActive;
            HandledTimestamp = handledTimestamp;
            HandledBy = handledBy;
        }

        public Guid HandledInteractionId { get; set; }
        public bool IsActive { get; set; }
        public DateTime? HandledTimestamp { get; set; }
        public string HandledBy { get; set; }
    }
}
