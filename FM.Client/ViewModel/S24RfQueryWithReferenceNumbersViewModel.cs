/*
 * A popup view model that collects free-text reference numbers and tells its opener whether the
 * user confirmed or cancelled. Editing ReferenceNumbersText fires a callback that recomputes
 * CanOk, and UpdateLocalPrescriptionsWithRefNrs feeds in a second input for the same check. CanOk
 * reads Context.Patient, so a context must be in place before the text changes or that method is
 * called. Ok and Cancel each set WasCancelled and ReferenceNumbers before closing, so the opener
 * can read both once the popup has closed.
 */
using System;
using FM.Client.Framework;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS24)]
    public class S24RfQueryWithReferenceNumbersViewModel : ContextAwareViewModelBase<S24RfQueryWithReferenceNumbersViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        private readonly IViewNavigator navigator;

        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        private string referencenumberstext;
        public string ReferenceNumbersText
        {
            get { return referencenumberstext; }
            set
            {
                referencenumberstext = value;
                RaisePropertyChanged("ReferenceNumbersText");
            }
        }

        private bool canok;
        public bool CanOk
        {
            get { return canok; }
            set
            {
                canok = value;
                RaisePropertyChanged("CanOk");
            }
        }

        public IList<string> ReferenceNumbers { get; private set; }
        public bool WasCancelled { get; private set; }

        public S24RfQueryWithReferenceNumbersViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;

            Title = I18N.S24Title;

            this.CallbackFor(x => x.ReferenceNumbersText).Is(UpdateReadyForSending);
        }

        private bool localPrescriptionsHaveRefNumbers;

        private void UpdateReadyForSending()
        {
            // OK is allowed when the patient's HasNoFnrAndDnr flag is false, or local
            // prescriptions already have numbers, or the text is not blank; for example, a flagged
            // patient, no local numbers and text "  " gives false.
            CanOk = !Context.Patient.Patient.HasNoFnrAndDnr || localPrescriptionsHaveRefNumbers || !string.IsNullOrWhiteSpace(ReferenceNumbersText);
        }

        public void Ok()
        {
            WasCancelled = false;
            ReferenceNumbers = ReferenceNumbersFromString(ReferenceNumbersText);
            navigator.Close(this);
        }

        /// <summary>
        /// Splits on any of the listed separators and drops empty pieces, so "A1, B2;A1\r\nC3"
        /// gives A1, B2, C3 after Distinct removes the repeated A1 using case-sensitive string
        /// equality; null input gives an empty list.
        /// </summary>
        public static IList<string> ReferenceNumbersFromString(string referenceNumbersText)
        {
            var tokenSeperators = new[] { ',', ' ', '\n', '\r', '\t', ';', ':' };
            return referenceNumbersText == null ? new List<string>() : referenceNumbersText.Split(tokenSeperators, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
        }

        public void Cancel()
        {
            WasCancelled = true;
            // An empty list rather than null, so callers can enumerate ReferenceNumbers without a
            // null check.
            ReferenceNumbers = new List<string>();
            navigator.Close(this);
        }


        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Every context change is refused while this popup is open.
            return CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// Stores the flag that the opener supplies and recomputes CanOk straight away, because the
        /// text callback alone would not notice the change.
        /// </summary>
        public void UpdateLocalPrescriptionsWithRefNrs(bool localPrescriptionsHaveRefNrs)
        {
            localPrescriptionsHaveRefNumbers = localPrescriptionsHaveRefNrs;
            UpdateReadyForSending();
        }
    }
}
