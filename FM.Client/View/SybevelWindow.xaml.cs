namespace FM.Client.View
{
    /// <summary>
    /// The free-standing window S68 shows the Sybevel view in; the view goes into Root.
    /// </summary>
    public partial class SybevelWindow
    {
        public SybevelWindow()
        {
            InitializeComponent();
        }
    }
}
