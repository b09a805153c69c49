namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S41DynamicReportsView.xaml
    /// </summary>
    public partial class S41DynamicReportsView
    {
        public S41DynamicReportsView()
        {
            // This view only loads its XAML.
            this.InitializeComponent();
        }
    }
}
