namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S93SelectDateIntervalView.xaml
    /// </summary>
    public partial class S93SelectDateIntervalView
    {
        public S93SelectDateIntervalView()
        {
            // The layout lives entirely in the XAML; no code-behind logic.
            InitializeComponent();
        }
    }
}
