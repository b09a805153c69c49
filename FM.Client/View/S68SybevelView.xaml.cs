using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// The medication text matching (S68), shown by the S68 presenter in its own SybevelWindow. The
    /// matched text above, the LIB side and the text's side of each match beside each other; each row's
    /// buttons are the row's commands (SybevelMedicationItemWrapper).
    /// </summary>
    public partial class S68SybevelView : UserControl
    {
        public S68SybevelView()
        {
            InitializeComponent();
        }
    }
}
