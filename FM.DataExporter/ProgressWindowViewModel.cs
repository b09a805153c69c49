namespace FM.DataExporter
{
    public class ProgressWindowViewModel : ViewModelBase
    {
        private string subText;
        private bool hasErrors;

        public string SubText
        {
            get { return subText; }
            set { SetProperty(ref subText, value); }
        }

        /// <summary>
        /// Set by the first error and kept for the rest of the run.
        /// </summary>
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
            HasErrors = true;
        }
    }
}
