using System.Windows;

namespace FM.Client.View
{
    /// <summary>
    /// Created document preview.
    /// </summary>
    public partial class S48PrintPreviewView
    {
        /// <summary>
        /// Only loads the markup; nothing here fills reportViewer.
        /// </summary>
        public S48PrintPreviewView()
        {
            InitializeComponent();
        }
    }
}
