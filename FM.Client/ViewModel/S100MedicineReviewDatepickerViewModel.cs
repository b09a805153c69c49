/*
 * Popup view model where the user picks the date of the patient's next planned medication review,
 * or starts a review directly. Initialize must run first: it fills the labels from the last and
 * scheduled dates, adds the single OK button, and ties validation and the OK enabled state to
 * PlanedMedReviewDate. Pressing OK records the index, saves the planned date through the patient
 * service and closes the popup. StartMedicationReview opens the review screen instead. A review
 * that comes back is stored, copied into the shared Context and closes this popup, and
 * PressedButton tells the caller which path ended it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS100)]
    public class S100MedicineReviewDatepickerViewModel : ContextAwareViewModelBase<S100MedicineReviewDatepickerViewModel>, IPopupViewModel
    {
        private readonly IViewAndModelProvider provider;
        private readonly IViewNavigator navigator;
        private readonly IMedicationReviewService medicationReviewService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IPatientService patientService;
        private readonly IClock clock;

        public S100MedicineReviewDatepickerViewModel(
            IViewAndModelProvider provider,
            IViewNavigator navigator,
            IMedicationReviewService medicationReviewService,
            ICheckUserPrivilege checkUserPrivilege,
            IPatientService patientService,
            IClock clock)
        {
            this.provider = provider;
            this.navigator = navigator;
            this.medicationReviewService = medicationReviewService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.patientService = patientService;
            this.clock = clock;
            Buttons = new ObservableCollection<ButtonInfo>();
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Rejects for every requestReason, so this popup never agrees to a context change.
            return CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// Must be called once before the popup is used; a second call would add another OK button
        /// and register the rules and callback again.
        /// </summary>
        public void Initialize(DateTime? lastReview, DateTime? scheduledReview)
        {
            // Sets the review button's enabled state, visibility and tooltip from Context before
            // the labels are filled.
            CanIShowMedicineReviewButton();

            Title = I18N.S45Title;
            MessageTitle = I18N.S100PlanMedicationReviewTitle;
            LastReviewLabel = lastReview.HasValue ? I18N.S100LastMedicationReviewLabel : I18N.S100NoMedicineReviewDone;
            // With no last review the date text is empty and the label switches to the
            // no-review-done text.
            LastReviewDate = lastReview.HasValue ? lastReview.GetValueOrDefault().ToShortDateString() : "";
            PlanedReviewLabel = I18N.S100PlannedMedicationReview;
            // A missing scheduled date defaults to today, which passes the rules below and leaves
            // OK enabled.
            PlanedMedReviewDate = scheduledReview ?? clock.Today;
            MedicineReveiwButtonLabel = I18N.S100MedicineReveiwButtonLabel;

            // OK is index 0, and ButtonPressed(0) stores it in PressedButton;
            // StartMedicationReview also writes 0 for a stored review and 1 when none came back.
            buttons.Add(new ButtonInfo
            {
                Title = I18N.UiOkButton,
                Command = new ActionCommand(() => ButtonPressed(0)),
                IsDefault = true,
                IsCancel = false,
                IsEnabled = true
            });

            // The two rules split on HasValue: a set date must be today or later, and an empty
            // date always fails with its own message. Example: picking yesterday gives
            // S100DateNotValid, and clearing the picker gives S100InvalidEmptyDate.
            this.RuleFor(x => x.PlanedMedReviewDate)
                .When(x => x.PlanedMedReviewDate.HasValue)
                .Must(x => x.Value >= clock.Today).WithMessage(I18N.S100DateNotValid);
            this.RuleFor(x => x.PlanedMedReviewDate)
                .When(x => !x.PlanedMedReviewDate.HasValue)
                .Must(x => x.HasValue).WithMessage(I18N.S100InvalidEmptyDate);
            // ExecuteNow applies the OK state once for the initial date instead of waiting for the
            // first edit.
            this.CallbackFor(x => x.PlanedMedReviewDate)
                .Is(EnableOrDisableOk)
                .ExecuteNow();
        }

        /// <summary>
        /// Lifted comparison: a null date compares false with today, so clearing the picker
        /// disables OK just as a past date does.
        /// </summary>
        private void EnableOrDisableOk()
        {
            foreach (var button in Buttons)
            {
                button.IsEnabled = PlanedMedReviewDate >= clock.Today;
            }
        }

        private void CanIShowMedicineReviewButton()
        {
            MedicationReviewButtonEnabled = Context.MedicationReviewButtonEnabled;
            // The review button is visible only when the user may register medication reviews and
            // the local organization has one of the two flags; otherwise it is collapsed.
            MedicationReviewButtonVisibility = Context != null && checkUserPrivilege.CanRegisterMedicationReview(Context.User) &&
                                               (Context.LocalOrganizationIsFastlege || Context.LocalOrganizationIsPlo)
                                                   ? Visibility.Visible
                                                   : Visibility.Collapsed;
            // The tooltip text follows the same Context flag that drives
            // MedicationReviewButtonEnabled.
            MedicationReviewTooltip = Context.MedicationReviewButtonEnabled ? I18N.S01MedicationReviewButton : I18N.S01MedicationReviewTooltip;
        }

        public void StartMedicationReview()
        {
            // The first callback sets up the review screen for the current patient. The second
            // runs when that screen closes and reads vm.Review to decide the outcome.
            navigator.NavigateTo<S98MedicationReviewViewModel>(
                provider.For<S98MedicationReviewViewModel>(),
                vm =>
                {
                    vm.PatientId = Context.Patient.Id;
                    vm.Initialize();
                },
                vm =>
                {
                    // A non-null Review means a review was completed: it is saved, Context's last
                    // review time is updated and this popup closes without saving a planned date.
                    if (vm.Review != null)
                    {
                        medicationReviewService.AddMedicationReview(vm.Review);
                        Context.LastMedicationReviewDateTime = vm.Review.ReviewDate;
                        navigator.Close(this);
                        PressedButton = 0;
                    }
                    else
                    {
                        // No review came back, so the popup stays open and PressedButton 1 records
                        // that outcome.
                        PressedButton = 1;
                    }
                },
                false);
        }

        /// <summary>
        /// The order matters: the planned date is saved through OnWindowClose before the popup is
        /// closed.
        /// </summary>
        private void ButtonPressed(int idx)
        {
            PressedButton = idx;
            OnWindowClose();
            navigator.Close(this);
        }

        public void OnWindowClose()
        {
            // Reads PlanedMedReviewDate.Value, so a date must be set. On the OK path,
            // EnableOrDisableOk leaves OK enabled only for a date of today or later.
            patientService.UpdatePlannedMedicationReview(Context.Patient.Id, PlanedMedReviewDate.Value);
        }

        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string MessageTitle
        {
            get => messagetitle;
            set
            {
                messagetitle = value;
                RaisePropertyChanged(() => MessageTitle);
            }
        }
        public string MedicationReviewTooltip
        {
            get => medicationreviewtooltip;
            set
            {
                medicationreviewtooltip = value;
                RaisePropertyChanged(() => MedicationReviewTooltip);
            }
        }
        public string LastReviewLabel
        {
            get => lastreviewlabel;
            set
            {
                lastreviewlabel = value;
                RaisePropertyChanged(() => LastReviewLabel);
            }
        }
        public string LastReviewDate
        {
            get => lastreviewdate;
            set
            {
                lastreviewdate = value;
                RaisePropertyChanged(() => LastReviewDate);
            }
        }
        public string PlanedReviewLabel
        {
            get => planedreviewlabel;
            set
            {
                planedreviewlabel = value;
                RaisePropertyChanged(() => PlanedReviewLabel);
            }
        }
        public DateTime? PlanedMedReviewDate
        {
            get => planedmedreviewdate;
            set
            {
                planedmedreviewdate = value;
                RaisePropertyChanged(() => PlanedMedReviewDate);
            }
        }
        public string MedicineReveiwButtonLabel
        {
            get => medicinereveiwbuttonlabel;
            set
            {
                medicinereveiwbuttonlabel = value;
                RaisePropertyChanged(() => MedicineReveiwButtonLabel);
            }
        }
        public Visibility MedicationReviewButtonVisibility
        {
            get => medicationreviewbuttonvisibility;
            set
            {
                medicationreviewbuttonvisibility = value;
                RaisePropertyChanged(() => MedicationReviewButtonVisibility);
            }
        }
        public ObservableCollection<ButtonInfo> Buttons
        {
            get => buttons;
            set
            {
                buttons = value;
                RaisePropertyChanged(() => Buttons);
            }
        }
        /// <summary>
        /// Holds 0 after OK or a stored review, and 1 when the review screen returned nothing.
        /// </summary>
        public int PressedButton
        {
            get => pressedbutton;
            set
            {
                pressedbutton = value;
                RaisePropertyChanged(() => PressedButton);
            }
        }
        public bool MedicationReviewButtonEnabled
        {
            get => medicationreviewbuttonenabled;
            set
            {
                medicationreviewbuttonenabled = value;
                RaisePropertyChanged(() => MedicationReviewButtonEnabled);
            }
        }

        private string title;
        private string messagetitle;
        private string medicationreviewtooltip;
        private string lastreviewlabel;
        private string lastreviewdate;
        private string planedreviewlabel;
        private DateTime? planedmedreviewdate;
        private string medicinereveiwbuttonlabel;
        private Visibility medicationreviewbuttonvisibility;
        private ObservableCollection<ButtonInfo> buttons;
        private int pressedbutton;
        private bool medicationreviewbuttonenabled;
    }
}
