/*
 * Holds the state of a popup in which the user picks one prescription from a candidate list to
 * link another prescription to. A presenter fills it with SetPrescriptions, which stores the item
 * being linked, replaces the candidate collection and preselects the candidate when there is
 * exactly one. The view binds to the properties and the two commands. Select closes the popup
 * through the navigator only when a prescription is chosen. Cancel clears SelectedPrescription and
 * LocalPrescriptionIsMaster before closing, so once the popup is closed a null
 * SelectedPrescription means it was cancelled. LinkAsDelivery also switches the title text.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Choosing the prescription to link a prescription to (S87): the candidates the S87 presenter
    /// hands over, the one chosen (SelectedPrescription, null when cancelled), and - where the
    /// user may - whether the local prescription becomes the head of the link.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS87)]
    public class S87SelectFromPrescriptionListViewModel : ViewModelBase<S87SelectFromPrescriptionListViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Select and Cancel pass this popup to it to close it.
        /// </summary>
        private readonly IViewNavigator navigator;

        /// <summary>
        /// SetPrescriptions replaces this collection instead of clearing and refilling it, so the
        /// setter raises a change and the view rebinds to the new collection.
        /// </summary>
        private ObservableCollection<LibItemInfo> prescriptions;
        private LibItemInfo selectedPrescription;
        private LibListItem prescriptionToLink;
        private bool localPrescriptionIsMaster;
        /// <summary>
        /// Starts as Collapsed, so the master choice stays hidden unless the presenter sets it to
        /// Visible.
        /// </summary>
        private Visibility allowMasterSelection = Visibility.Collapsed;
        private bool linkAsDelivery;

        public S87SelectFromPrescriptionListViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Prescriptions = new ObservableCollection<LibItemInfo>();
        }

        public string Title
        {
            get { return LinkAsDelivery ? I18N.S01To05LinkToLibButtonAsDelivery : I18N.S01To05LinkToLibButton; }
        }

        /// <summary>
        /// The link is a delivery link (multidose); the candidates are then prescriptions of the
        /// kinds that can be.
        /// </summary>
        public bool LinkAsDelivery
        {
            get { return linkAsDelivery; }
            set
            {
                linkAsDelivery = value;
                RaisePropertyChanged(() => LinkAsDelivery);
                // Title has no setter of its own, so without this raise the view would keep
                // showing the old title text.
                RaisePropertyChanged(() => Title);
            }
        }

        public bool LinkingFromHarmonization { get; set; }

        public Visibility AllowMasterSelection
        {
            get { return allowMasterSelection; }
            set
            {
                allowMasterSelection = value;
                RaisePropertyChanged(() => AllowMasterSelection);
            }
        }

        public bool LocalPrescriptionIsMaster
        {
            get { return localPrescriptionIsMaster; }
            set
            {
                localPrescriptionIsMaster = value;
                RaisePropertyChanged(() => LocalPrescriptionIsMaster);
            }
        }

        /// <summary>
        /// The list the view shows the candidates in (the view sets it).
        /// </summary>
        public DataGrid LibDatagrid { get; set; }

        /// <summary>
        /// The prescription being linked.
        /// </summary>
        public LibListItem PrescriptionToLink
        {
            get { return prescriptionToLink; }
            private set
            {
                prescriptionToLink = value;
                RaisePropertyChanged(() => PrescriptionToLink);
            }
        }

        public ObservableCollection<LibItemInfo> Prescriptions
        {
            get { return prescriptions; }
            private set
            {
                prescriptions = value;
                RaisePropertyChanged(() => Prescriptions);
            }
        }

        public LibItemInfo SelectedPrescription
        {
            get { return selectedPrescription; }
            set
            {
                selectedPrescription = value;
                RaisePropertyChanged(() => SelectedPrescription);
                // CanSelect is derived from this value and SelectClick's guard reads it, so its
                // change is raised here too.
                RaisePropertyChanged(() => CanSelect);
            }
        }

        public bool CanSelect
        {
            get { return SelectedPrescription != null; }
        }

        public ICommand SelectClick
        {
            // The command is enabled only while a prescription is selected.
            get { return Command.When(x => x.CanSelect).Is(Select); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        public void SetPrescriptions(IList<LibItemInfo> items, LibListItem itemToLink)
        {
            PrescriptionToLink = itemToLink;
            // A null list gives an empty collection, so Prescriptions is never null after this
            // call.
            Prescriptions = new ObservableCollection<LibItemInfo>(items ?? new List<LibItemInfo>());
            // With one candidate it is preselected, so the user can confirm at once; with zero or
            // with two or more candidates nothing is selected and CanSelect is false.
            SelectedPrescription = Prescriptions.Count == 1 ? Prescriptions[0] : null;
        }

        public void Select()
        {
            // Select is public, so this repeats the command's guard for direct calls.
            if (SelectedPrescription != null)
            {
                navigator.Close(this);
            }
        }

        public void Cancel()
        {
            // Clearing these before Close means a cancelled popup reports no choice and no master
            // flag, even if the user had picked a prescription first.
            SelectedPrescription = null;
            LocalPrescriptionIsMaster = false;
            navigator.Close(this);
        }
    }
}
