/*
 * Shows a patient's anticoagulant journals in a popup, lets the user step through them with
 * wrap-around, and prints one over a chosen date range. InitializeJournal reads the patient from
 * Context, loads that patient's journals from the journal service, wraps each one with shared
 * select and print commands, and selects the first. SelectedJournal is the state that selection,
 * navigation and printing all read or write. Printing asks the date-interval presenter for a
 * range, then passes the journal id, an identifying user or doctor id and context values to the
 * print service.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS92)]
#pragma warning disable SA1122
    public class S92AkJournalHistoricViewModel : ContextAwareViewModelBase<S92AkJournalHistoricViewModel>, IPopupViewModel
#pragma warning restore SA1122
    {
        private string title;
        private ObservableCollection<AntiCoagulantJournalWrapper> journals;
        private AntiCoagulantJournalWrapper selectedjournal;
        private string stopdatelabel;

        private readonly IViewNavigator navigator;
        private readonly IAkJournalService journalService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IPrintVib printVib;
        private readonly IS93SelectDateIntervalPresenter selectDateIntervalPresenter;
        private readonly IClock clock;

        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        public ObservableCollection<AntiCoagulantJournalWrapper> Journals
        {
            get => journals;
            set
            {
                journals = value;
                RaisePropertyChanged(nameof(Journals));
            }
        }

        public AntiCoagulantJournalWrapper SelectedJournal
        {
            get => selectedjournal;
            set
            {
                selectedjournal = value;
                RaisePropertyChanged(nameof(SelectedJournal));
            }
        }

        public string StopDateLabel
        {
            get => stopdatelabel;
            set
            {
                stopdatelabel = value;
                RaisePropertyChanged(nameof(StopDateLabel));
            }
        }

        /// <summary>
        /// Only stores the injected services and sets the localized title; no journals are loaded
        /// until InitializeJournal is called.
        /// </summary>
        public S92AkJournalHistoricViewModel(IViewNavigator navigator, IAkJournalService journalService, ICheckUserPrivilege checkUserPrivilege, IPrintVib printVib, IS93SelectDateIntervalPresenter selectDateIntervalPresenter, IClock clock)
        {
            this.navigator = navigator;
            this.journalService = journalService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.printVib = printVib;
            this.selectDateIntervalPresenter = selectDateIntervalPresenter;
            this.clock = clock;
            Title = I18N.S92JournalTitle;
        }

        public void Close()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// Each call rebuilds Journals as a new collection rather than updating it in place, so any
        /// earlier selection is replaced.
        /// </summary>
        public void InitializeJournal()
        {
            var journals = journalService.GetAllAkVibWithJournalForPatient(Context.Patient.Id);
            // One select command and one print command are created here and shared by every
            // wrapper in the list.
            var command = new ActionCommand<AntiCoagulantJournalWrapper>(SelectJournal);
            var printCommand = new ActionCommand<AntiCoagulantJournalWrapper>(Print);
            Journals = new ObservableCollection<AntiCoagulantJournalWrapper>(
                journals.Select(x => new AntiCoagulantJournalWrapper(x, command, printCommand)));
            // An empty result leaves SelectedJournal null, which turns navigation and printing
            // into no-ops.
            SelectedJournal = Journals.FirstOrDefault();
        }

        public void SelectJournal(AntiCoagulantJournalWrapper selectedItem)
        {
            SelectedJournal = selectedItem;
        }

        public ICommand SelectPreviousItemCommand => Command.Is(SelectPreviousItem);

        private void SelectPreviousItem()
        {
            // Does nothing when no journal is selected or the list is empty.
            if (SelectedJournal != null && Journals.Any())
            {
                // Wraps around: with three journals, stepping back from index 0 selects index 2.
                if (SelectedJournal == Journals.First())
                {
                    SelectedJournal = Journals.Last();
                }
                else
                {
                    // Any other selection moves one position back, for example from index 2 to
                    // index 1.
                    var index = Journals.IndexOf(SelectedJournal);
                    SelectedJournal = Journals[index - 1];
                }
            }
        }

        public ICommand SelectNextItemCommand => Command.Is(SelectNextItem);

        private void SelectNextItem()
        {
            if (SelectedJournal != null && Journals.Any())
            {
                // Wraps around: with three journals, stepping forward from index 2 selects index
                // 0.
                if (SelectedJournal == Journals.Last())
                {
                    SelectedJournal = Journals.First();
                }
                else
                {
                    var index = Journals.IndexOf(SelectedJournal);
                    SelectedJournal = Journals[index + 1];
                }
            }
        }

        private void Print(AntiCoagulantJournalWrapper antiCoagulantJournalWrapper)
        {
            // Prints the currently selected journal, and does nothing when none is selected.
            if (SelectedJournal != null)
            {
                var journalId = SelectedJournal.Id;
                // A missing start or stop date becomes today, so a journal with no stop date
                // proposes a range from its start up to today.
                var start = SelectedJournal.StartDate.GetValueOrDefault(clock.Today);
                var end = SelectedJournal.StopDate.GetValueOrDefault(clock.Today);
                var result = selectDateIntervalPresenter.SelectDateInterval(start, end);
                // Printing happens only when the user confirms the dialog; the range they chose
                // replaces the journal's own dates.
                if (!result.WasCancelled)
                {
                    // The user's id is passed only when the privilege check allows it; otherwise
                    // the null falls back to the responsible doctor's id in the call below.
                    var userId = checkUserPrivilege.ShouldPrintUsernameWhenPrintingAk(Context.User) ? (Guid?)Context.User.Id : null;
                    printVib.PrintAkJournal(journalId, userId ?? Context.ResponsibleDoctorId, result.StartTime, result.EndTime, false, null, Context.DistrictOrganization, Context.Sone, Context.Delsone);
                }
            }
        }
    }
}
