using System.Windows.Controls;

namespace FM.Client.View
{
    public partial class S33FestUpdateView : UserControl
    {
        /// <summary>
        /// All layout and behaviour come from XAML.
        /// </summary>
        public S33FestUpdateView()
        {
            //Plugs in the generated member fields and augments the visual tree. Sets the page up!!
            InitializeComponent();
        }
    }
}
