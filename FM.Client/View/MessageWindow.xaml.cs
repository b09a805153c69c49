namespace FM.Client.View
{
    /// <summary>
    /// The free-standing window S77 shows a received message in (outside the main window); its view goes into
    /// Root.
    /// </summary>
    public partial class MessageWindow
    {
        public MessageWindow()
        {
            InitializeComponent();
        }
    }
}
