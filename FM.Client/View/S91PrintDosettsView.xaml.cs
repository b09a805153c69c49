namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S91PrintDosettsView.xaml
    /// </summary>
    public partial class S91PrintDosettsView
    {
        public S91PrintDosettsView()
        {
            // The layout lives entirely in the XAML; no code-behind logic.
            InitializeComponent();
        }
    }
}
