/*
 * Lists the messages logged in a chosen date period and shows a selected message's text and reply
 * in a detail view. The two dates drive CanFetchMessages, and SelectedMessage drives
 * CanShowDetails, through property callbacks registered in the constructor; the fetch and details
 * commands are enabled only while those flags are true. FetchMessages turns the inclusive dates
 * into a half-open range, asks for confirmation when the range is long, marks the view busy and
 * calls the logging service, which answers through MessagesFetched. When the context has a
 * patient, both the fetch and the detail lookup use the patient-scoped service calls. Failures of
 * either call are shown as notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S39;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The message overview (S39): the messages the installation sent and received in a period (in
    /// a patient's context only that patient's), with a message's text and its reply on demand.
    /// Opened from the administration (S39 presenter) and from the patient information (S26).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS39)]
    public class S39MessageOverviewViewModel : ContextAwareViewModelBase<S39MessageOverviewViewModel>, IPopupViewModel
    {
        /// <summary>
        /// A longer period than this is only fetched after the user confirms it (the search may
        /// take long and load the server).
        /// </summary>
        private const int LongPeriodInDays = 31;

        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;
        private readonly ILoggingService loggingService;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        /// <summary>
        /// Used for the default period and handed to every grid item.
        /// </summary>
        private readonly IClock clock;

        private DateTime? fromDate;
        private DateTime? toDate;
        private ObservableCollection<MessagesDataGridItem> messages;
        private MessagesDataGridItem selectedMessage;
        private bool canShowDetails;
        private bool canFetchMessages;

        public S39MessageOverviewViewModel(IViewNavigator navigator, IViewAndModelProvider provider, ILoggingService loggingService, IMessageBoxPresenter messageBoxPresenter, IClock clock)
        {
            this.navigator = navigator;
            this.provider = provider;
            this.loggingService = loggingService;
            this.messageBoxPresenter = messageBoxPresenter;
            this.clock = clock;

            // Starts empty so the grid is bound to a non-null collection before the first fetch.
            Messages = new ObservableCollection<MessagesDataGridItem>();

            // The overview opens on the last day's messages.
            ToDate = clock.Today;
            FromDate = clock.Today.AddDays(-1);

            CallbackFor(x => x.SelectedMessage).Is(() => CanShowDetails = SelectedMessage != null);
            CallbackFor(x => x.FromDate).Is(UpdateCanFetchMessages);
            CallbackFor(x => x.ToDate).Is(UpdateCanFetchMessages);
            // The dates were set before these callbacks existed, so the flag is computed once by
            // hand; with yesterday and today it starts true.
            UpdateCanFetchMessages();
        }

        public string Title
        {
            get { return I18N.S39MessageOverview; }
        }

        public DateTime? FromDate
        {
            get { return fromDate; }
            set
            {
                fromDate = value;
                RaisePropertyChanged(() => FromDate);
            }
        }

        public DateTime? ToDate
        {
            get { return toDate; }
            set
            {
                toDate = value;
                RaisePropertyChanged(() => ToDate);
            }
        }

        public ObservableCollection<MessagesDataGridItem> Messages
        {
            get { return messages; }
            set
            {
                messages = value;
                RaisePropertyChanged(() => Messages);
            }
        }

        public MessagesDataGridItem SelectedMessage
        {
            get { return selectedMessage; }
            set
            {
                selectedMessage = value;
                RaisePropertyChanged(() => SelectedMessage);
            }
        }

        public bool CanShowDetails
        {
            get { return canShowDetails; }
            set
            {
                canShowDetails = value;
                RaisePropertyChanged(() => CanShowDetails);
            }
        }

        public bool CanFetchMessages
        {
            get { return canFetchMessages; }
            set
            {
                canFetchMessages = value;
                RaisePropertyChanged(() => CanFetchMessages);
            }
        }

        public ICommand FetchMessagesClick
        {
            get { return Command.When(x => x.CanFetchMessages).Is(FetchMessages); }
        }

        public ICommand ShowDetailsClick
        {
            get { return Command.When(x => x.CanShowDetails).Is(ShowDetails); }
        }

        public ICommand CloseClick
        {
            get { return Command.Is(Close); }
        }

        private void UpdateCanFetchMessages()
        {
            // Only the date parts are compared, so two times on the same day are allowed; a
            // missing date disables fetching.
            CanFetchMessages = FromDate.HasValue && ToDate.HasValue && FromDate.Value.Date <= ToDate.Value.Date;
        }

        /// <summary>
        /// Fetches the period's messages (the whole last day included); a long period is asked
        /// about first.
        /// </summary>
        public void FetchMessages()
        {
            // Guards direct calls that do not go through the command's When condition.
            if (!CanFetchMessages)
            {
                return;
            }

            var from = FromDate.Value.Date;
            // The end is moved to the start of the next day so the last day is included. With both
            // dates on the same day, days = 1. A span of 32 calendar days, counted inclusively,
            // gives 32. That is more than 31, so the question is asked.
            var to = ToDate.Value.Date.AddDays(1);
            var days = (int)(to - from).TotalDays;
            if (days > LongPeriodInDays && !ConfirmLongPeriod(days))
            {
                return;
            }

            // Clearing the selection also turns CanShowDetails off through the callback, so
            // details cannot be asked for a row of the old list.
            SelectedMessage = null;
            // Reset in MessagesFetched on both success and failure.
            IsViewBusy = true;
            if (Context != null && Context.Patient != null)
            {
                loggingService.FetchMessages(from, to, Context.Patient.Id, MessagesFetched);
            }
            else
            {
                loggingService.FetchMessages(from, to, MessagesFetched);
            }
        }

        private bool ConfirmLongPeriod(int days)
        {
            var answer = messageBoxPresenter.ShowQuestion(I18N.S39LongPeriodTitle, I18N.S39LongPeriodMessage(days),
                MessageBoxButtons.Create(I18N.S39ExecuteSearch, I18N.S39CancelSearch).DefaultAndCancelButtonIndexesAre(1, 1));
            // Button 0 runs the search and button 1 is both the default and the cancel button.
            // Enter or Escape therefore declines, and only an explicit choice of the first button
            // returns true.
            return answer == 0;
        }

        private void MessagesFetched(IResult<IList<MessageLogItem>> result)
        {
            // Cleared before the result is checked, so a failed fetch also leaves the busy state.
            IsViewBusy = false;
            if (!result.Successful)
            {
                // Falls back to the exception's message; if there is neither, the text passed is
                // null.
                messageBoxPresenter.ShowNotification(I18N.S39FetchMessagesErrorTitle, result.ErrorMessage ?? (result.Exception != null ? result.Exception.Message : null));
                return;
            }

            // A null value is treated as no messages; the rows are listed newest first.
            var items = result.Value ?? new List<MessageLogItem>();
            Messages = new ObservableCollection<MessagesDataGridItem>(items
                .OrderByDescending(x => x.DateTime)
                .Select(x => new MessagesDataGridItem(x, I18N, clock)));
        }

        /// <summary>
        /// Shows the selected message's text and the reply to it.
        /// </summary>
        public void ShowDetails()
        {
            if (SelectedMessage == null)
            {
                return;
            }

            // Shared by both lookups below; only the first two tuple items are used, as the
            // message text and the reply text.
            Action<IResult<Tuple<string, string, string>>> show = result =>
            {
                if (!result.Successful)
                {
                    messageBoxPresenter.ShowNotification(I18N.S39FetchMessagesErrorTitle, result.ErrorMessage ?? (result.Exception != null ? result.Exception.Message : null));
                    return;
                }

                var details = provider.For<S51MessageDetailViewModel>();
                // A successful result without a value opens the detail view with both texts null.
                details.ViewModel.MessageText = result.Value != null ? result.Value.Item1 : null;
                details.ViewModel.ReplyText = result.Value != null ? result.Value.Item2 : null;
                navigator.NavigateTo(details);
            };

            if (Context != null && Context.Patient != null)
            {
                loggingService.GetMessageAndReplyPatientContext(SelectedMessage.Id, show);
            }
            else
            {
                loggingService.GetMessageAndReply(SelectedMessage.Id, show);
            }
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
