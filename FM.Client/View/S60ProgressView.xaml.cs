using System.Windows;

namespace FM.Client.View
{
    /// <summary>
    /// Display progress and make it possible to abort an ongoing automatic operation.
    /// </summary>
    public partial class S60ProgressView
    {
        /// <summary>
        /// Only loads the markup; the view handles no events itself.
        /// </summary>
        public S60ProgressView()
        {
            InitializeComponent();
        }

    }
}
