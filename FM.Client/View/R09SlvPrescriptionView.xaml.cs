using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// This page is a newly created page that designed and implemented just like every other page it has follwing functionality
    ///  1. Is a print preview page. Any logic to alter the print preview is here as opposed to a recording tool like MS expression blend
    ///  2. Sets a custom data provider to considered the passed in data context.     
    /// </summary>
    public partial class R09SlvPrescriptionView : UserControl
    {
        /// <summary>
        /// A print preview page whose layout lives in XAML.
        /// </summary>
        public R09SlvPrescriptionView()
        {
            //Plugs in the generated member fields and augments the visual tree. Sets the page up!!
            InitializeComponent();
        }
    }
}
