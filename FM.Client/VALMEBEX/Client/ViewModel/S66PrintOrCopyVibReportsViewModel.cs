using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Prints or copies the patient's LIB status (S66), opened from the LIB history (S06): at one VIB
    /// confirmation (timepoint) or in the period from a start date to a confirmation. The S66 presenter sets
    /// IsStartDateVisible/PrintOrCopyInPeriod and calls LoadConfirmations with the confirmation
    /// chosen in the history's timeline.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS66)]
    public class S66PrintOrCopyVibReportsViewModel : ContextAwareViewModelBase<S66PrintOrCopyVibReportsViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;
        private readonly IPrintVib printVib;
        private readonly ICopyToClipboard copyToClipboard;

        private bool isStartDateVisible;
        private bool printOrCopyInPeriod;
        private IList<VibConfirmation> confirmations = new List<VibConfirmation>();
        private DateTime? startDate;
        private VibConfirmation endConfirmation;
        private string errorMessage;

        public S66PrintOrCopyVibReportsViewModel(IViewNavigator navigator, IPatientService patientService, IPrintVib printVib, ICopyToClipboard copyToClipboard)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            this.printVib = printVib;
            this.copyToClipboard = copyToClipboard;
        }

        /// <summary>
        /// No S66 text stands; the dialog is titled as the LIB history it is opened from.
        /// </summary>
        public string Title
        {
            get { return I18N.S06Title; }
        }

        public bool IsStartDateVisible
        {
            get { return isStartDateVisible; }
            set { isStartDateVisible = value; RaisePropertyChanged(x => x.IsStartDateVisible); }
        }

        /// <summary>
        /// True: the report covers the period from StartDate to EndConfirmation; false: the status at
        /// EndConfirmation.
        /// </summary>
        public bool PrintOrCopyInPeriod
        {
            get { return printOrCopyInPeriod; }
            set { printOrCopyInPeriod = value; RaisePropertyChanged(x => x.PrintOrCopyInPeriod); }
        }

        /// <summary>
        /// The patient's VIB confirmations, newest first.
        /// </summary>
        public IList<VibConfirmation> Confirmations
        {
            get { return confirmations; }
            set { confirmations = value; RaisePropertyChanged(x => x.Confirmations); }
        }

        /// <summary>
        /// The period's start (shown in a period only).
        /// </summary>
        public DateTime? StartDate
        {
            get { return startDate; }
            set { startDate = value; RaisePropertyChanged(x => x.StartDate); UpdateCanPrintOrCopy(); }
        }

        public VibConfirmation EndConfirmation
        {
            get { return endConfirmation; }
            set { endConfirmation = value; RaisePropertyChanged(x => x.EndConfirmation); UpdateCanPrintOrCopy(); }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; RaisePropertyChanged(x => x.ErrorMessage); }
        }

        public bool CanPrint
        {
            get { return EndConfirmation != null && string.IsNullOrEmpty(ErrorMessage); }
        }

        public bool CanCopy
        {
            get { return CanPrint; }
        }

        /// <summary>
        /// Loads the patient's confirmations; the given one (else the newest) becomes the end of the
        /// report, and in a period the time of the one before it the start.
        /// </summary>
        public void LoadConfirmations(Guid? selectedConfirmationId)
        {
            var loaded = patientService.LoadVibConfirmationsForPatient(Context.Patient.Id) ?? new List<VibConfirmation>();
            Confirmations = loaded.OrderByDescending(x => x.ConfirmationTimestamp).ToList();

            var selected = Confirmations.FirstOrDefault(x => x.Id == selectedConfirmationId) ?? Confirmations.FirstOrDefault();
            EndConfirmation = selected;
            var before = PrintOrCopyInPeriod && selected != null
                ? Confirmations.Skip(Confirmations.IndexOf(selected) + 1).FirstOrDefault()
                : null;
            StartDate = before != null ? before.ConfirmationTimestamp : (DateTime?)null;
        }

        public void Print()
        {
            if (!CanPrint)
            {
                return;
            }

            printVib.CheckForResponsibleDoctorAndPrintLibAtATimepoint(Context, StartTime, EndConfirmation.ConfirmationTimestamp);
            Close();
        }

        public void Copy()
        {
            if (!CanCopy)
            {
                return;
            }

            var wardName = Context.ResponsibleWard?.GetAvdeling().OrganisationName;
            copyToClipboard.CopyVibStatusReportToClipboard(Context.Patient.Id, Context.ResponsibleDoctorId ?? Context.User.Id,
                StartTime, EndConfirmation.ConfirmationTimestamp, wardName, true);
            Close();
        }

        public void Close()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// The period's start; none at a timepoint.
        /// </summary>
        private DateTime? StartTime
        {
            get { return PrintOrCopyInPeriod ? StartDate : null; }
        }

        private void UpdateCanPrintOrCopy()
        {
            ErrorMessage = PrintOrCopyInPeriod && StartDate != null && EndConfirmation != null
                           && EndConfirmation.ConfirmationTimestamp <= StartDate.Value
                ? I18N.S06ToDateMustBeAfterFromDate
                : null;
            RaisePropertyChanged(x => x.CanPrint);
            RaisePropertyChanged(x => x.CanCopy);
        }
    }
}
