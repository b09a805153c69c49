/*
 * Code-behind for a user control where a button click opens a file picker. The chosen file path is
 * written into the MergeFile text box.
 */
namespace FM.Client.View
{
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;

    using Microsoft.Win32;

    public partial class S94PatientMergeView : UserControl
    {
        public S94PatientMergeView()
        {
            InitializeComponent();
        }

        private void SelectMergeFile_OnClick(object sender, RoutedEventArgs e)
        {
            // The filter lists pairs of label and pattern: XML files first as the default, then
            // all files.
            var dialog = new OpenFileDialog()
                         {
                             DefaultExt = ".xml",
                             Filter = "*.xml|*.xml|*.*|*.*",
                         };

            // The dialog starts in this folder only when the text box holds an existing directory.
            // A file path from an earlier pick is not a directory, so the dialog then uses its
            // default location.
            if (Directory.Exists(MergeFile.Text))
            {
                dialog.InitialDirectory = MergeFile.Text;
            }

            // ShowDialog returns a nullable bool, so a cancel (false) and null both leave the text
            // box unchanged.
            if (dialog.ShowDialog() == true)
            {
                MergeFile.Text = dialog.FileName;
            }
        }
    }
}
