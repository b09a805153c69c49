/*
 * Holds the progress dialog's status text and error flag. Both setters go through SetProperty, so
 * bound views are notified only when a value changes.
 */
namespace VALMEBEX.FhirDataExporter
{
    public class ProgressWindowViewModel : ViewModelBase
    {
        private string subText;
        private bool hasErrors;
        private static readonly object padLock = new object();

        public string SubText
        {
            get { return subText; }
            set { SetProperty(ref subText, value); }
        }

        public bool HasErrors
        {
            get { return hasErrors; }
            set { SetProperty(ref hasErrors, value); }
        }

        public void ReportProgress(string status)
        {
            SubText = status;
        }

        public void ReportError()
        {
            // Nothing here clears the flag, so one error marks the whole run.
            HasErrors = true;
        }
    }
}
