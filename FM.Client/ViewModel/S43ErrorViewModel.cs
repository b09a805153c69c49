using System.Windows;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Error dialog: a title, a message and, when allowed, the technical details (which can be
    /// shown and copied). Retry is offered only when the caller allows it.
    /// </summary>
    public class S43ErrorViewModel : ContextAwareViewModelBase<S43ErrorViewModel>
    {
        private readonly IViewNavigator viewNavigator;
        private string errorTitle;
        private string errorMessage;
        private string errorDetails;
        private bool canRetry;
        private bool canShowDetails;
        private Visibility detailsVisibility = Visibility.Collapsed;
        private IResult result;

        public S43ErrorViewModel(IViewNavigator viewNavigator)
        {
            this.viewNavigator = viewNavigator;
        }

        public string ErrorTitle
        {
            get { return errorTitle; }
            set { errorTitle = value; RaisePropertyChanged(x => x.ErrorTitle); }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; RaisePropertyChanged(x => x.ErrorMessage); }
        }

        public string ErrorDetails
        {
            get { return errorDetails; }
            set { errorDetails = value; RaisePropertyChanged(x => x.ErrorDetails); }
        }

        public bool CanRetry
        {
            get { return canRetry; }
            set { canRetry = value; RaisePropertyChanged(x => x.CanRetry); }
        }

        public bool CanShowDetails
        {
            get { return canShowDetails; }
            set { canShowDetails = value; RaisePropertyChanged(x => x.CanShowDetails); }
        }

        public bool CanCopyDetails => CanShowDetails && !string.IsNullOrEmpty(ErrorDetails);

        public Visibility DetailsVisibility
        {
            get { return detailsVisibility; }
            set { detailsVisibility = value; RaisePropertyChanged(x => x.DetailsVisibility); }
        }

        /// <summary>
        /// True when the dialog was closed through Retry.
        /// </summary>
        public bool RetryRequested { get; private set; }

        /// <summary>
        /// Shows a failed operation's result: its texts (fallback texts when it has none), its
        /// exception as details, and Retry when the operation can be retried.
        /// </summary>
        public void InitializeFromAsyncOperationResult(IResult result)
        {
            this.result = result;
            ErrorTitle = result.ErrorTitle ?? I18N.S43FallbackTitle;
            ErrorMessage = result.ErrorMessage ?? I18N.S43FallbackMessage;
            ErrorDetails = result.ErrorDetails ?? result.Exception?.ToString();
            CanRetry = result.CanRetry && result.Retry != null;
            CanShowDetails = !string.IsNullOrEmpty(ErrorDetails);
        }

        public void ShowDetails()
        {
            DetailsVisibility = DetailsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        public void CopyDetails()
        {
            Clipboard.SetText(ErrorDetails ?? string.Empty);
        }

        public void Retry()
        {
            RetryRequested = true;
            viewNavigator.Close(this);
            result?.Retry?.Invoke();
        }

        public void Close()
        {
            viewNavigator.Close(this);
        }
    }
}
