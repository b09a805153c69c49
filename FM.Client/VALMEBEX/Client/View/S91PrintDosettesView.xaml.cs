namespace VALMEBEX.Client.View
{
    /// <summary>
    /// Interaction logic for S91PrintDosettesView.xaml
    /// </summary>
    public partial class S91PrintDosettesView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="S91PrintDosettesView" /> class.
        /// </summary>
        public S91PrintDosettesView()
        {
            // Loads the XAML layout; its named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
