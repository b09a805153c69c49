using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S50;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The medication warnings dialog (S50): the warnings for a medication and the buttons the
    /// S50 presenter sets up for the situation (renew, import, update, stop, ...). The button the
    /// user presses decides ActionTaken, which the presenter hands back: Ok the situation's action,
    /// Change the change action, Cancel (or closing the window) Cancel.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS50)]
    public class S50MedicationWarningsViewModel : ViewModelBase<S50MedicationWarningsViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;

        private ObservableCollection<Warning> warnings;
        private string title;
        private string okButtonText;
        private string cancelButtonText;
        private string changeButtonText;
        private Visibility okButtonVisibility = Visibility.Visible;
        private Visibility cancelButtonVisibility = Visibility.Visible;
        private Visibility changeButtonVisibility = Visibility.Collapsed;

        public S50MedicationWarningsViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            title = I18N.S50TitleDefault;
            ActionTaken = MedicationWarningActionResultEnum.Cancel;
        }

        public string Title
        {
            get { return title; }
            set { title = value; RaisePropertyChanged(() => Title); }
        }

        /// <summary>
        /// The warnings shown; interaction warnings marked as handled in the dialog re-check Ok.
        /// </summary>
        public ObservableCollection<Warning> Warnings
        {
            get { return warnings; }
            set
            {
                warnings = value;
                if (warnings != null)
                {
                    foreach (var wrapper in warnings.OfType<InteractionWarningWrapper>())
                    {
                        wrapper.SetHandledAction(x => RaisePropertyChanged(() => CanOk));
                    }
                    foreach (var warning in warnings.OfType<IWarningCanBeHandled>())
                    {
                        warning.PropertyChanged += (sender, args) => RaisePropertyChanged(() => CanOk);
                    }
                }
                RaisePropertyChanged(() => Warnings);
                RaisePropertyChanged(() => CanOk);
            }
        }

        public string MedicationName { get; set; }
        public Guid? TreatmentId { get; set; }

        /// <summary>
        /// The medication's active ingredients, comma separated (null: not known).
        /// </summary>
        public string VirkestoffList { get; set; }

        public PrescriptionDiff PrescriptionDiff { get; set; }

        /// <summary>
        /// The situation's action (what Ok means); Cancel when the situation is a renewal the
        /// warnings stop unless the user goes on, None when the dialog only informs.
        /// </summary>
        public MedicationWarningActionResultEnum DefaultAction { get; set; }

        public MedicationWarningActionResultEnum ChangeAction { get; set; }

        /// <summary>
        /// The user's choice.
        /// </summary>
        public MedicationWarningActionResultEnum ActionTaken { get; private set; }

        public string OkButtonText
        {
            get { return okButtonText; }
            set { okButtonText = value; RaisePropertyChanged(() => OkButtonText); }
        }

        public string CancelButtonText
        {
            get { return cancelButtonText; }
            set { cancelButtonText = value; RaisePropertyChanged(() => CancelButtonText); }
        }

        public string ChangeButtonText
        {
            get { return changeButtonText; }
            set { changeButtonText = value; RaisePropertyChanged(() => ChangeButtonText); }
        }

        public Visibility OkButtonVisibility
        {
            get { return okButtonVisibility; }
            set { okButtonVisibility = value; RaisePropertyChanged(() => OkButtonVisibility); }
        }

        public Visibility CancelButtonVisibility
        {
            get { return cancelButtonVisibility; }
            set { cancelButtonVisibility = value; RaisePropertyChanged(() => CancelButtonVisibility); }
        }

        public Visibility ChangeButtonVisibility
        {
            get { return changeButtonVisibility; }
            set { changeButtonVisibility = value; RaisePropertyChanged(() => ChangeButtonVisibility); }
        }

        /// <summary>
        /// "Title - medication name" (the title alone without a name).
        /// </summary>
        public string AddMedicationNameToTitle(string baseTitle)
        {
            return string.IsNullOrWhiteSpace(MedicationName) ? baseTitle : string.Format("{0} - {1}", baseTitle, MedicationName);
        }

        /// <summary>
        /// What Ok means: the situation's action; going on with a renewal the warnings would stop
        /// is Renew; in a dialog that only informs or asks to go on, Accepted.
        /// </summary>
        public MedicationWarningActionResultEnum OkAction
        {
            get
            {
                switch (DefaultAction)
                {
                    case MedicationWarningActionResultEnum.Cancel:
                        return MedicationWarningActionResultEnum.Renew;
                    case MedicationWarningActionResultEnum.NoAction:
                    case MedicationWarningActionResultEnum.None:
                        return MedicationWarningActionResultEnum.Accepted;
                    default:
                        return DefaultAction;
                }
            }
        }

        /// <summary>
        /// Ok waits while a warning that must be handled is not.
        /// </summary>
        public bool CanOk => Warnings == null || !Warnings.OfType<IWarningCanBeHandled>().Any(x => x.HasError);

        public void Ok()
        {
            if (!CanOk)
            {
                return;
            }

            ActionTaken = OkAction;
            navigator.Close(this);
        }

        public void Change()
        {
            ActionTaken = ChangeAction;
            navigator.Close(this);
        }

        public void Cancel()
        {
            ActionTaken = MedicationWarningActionResultEnum.Cancel;
            navigator.Close(this);
        }
    }
}
