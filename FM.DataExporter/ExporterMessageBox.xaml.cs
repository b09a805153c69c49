namespace FM.DataExporter
{
    /// <summary>
    /// A question with two answers: ShowDialog returns true for the first button, false for the
    /// second, and null when the box is closed otherwise.
    /// </summary>
    public partial class ExporterMessageBox
    {
        public ExporterMessageBox(string title, string message, string trueButtonText, string falseButtonText)
        {
            InitializeComponent();
            Title = title;
            Message.Text = message;
            TrueButton.Content = trueButtonText;
            FalseButton.Content = falseButtonText;
            TrueButton.Click += (e, arg) => DialogResult = true;
            FalseButton.Click += (e, arg) => DialogResult = false;
        }
    }
}
