/*
 * Code-behind for a user control that lets the user pick a file with an open-file dialog and
 * writes the chosen path into the MergeFile text box.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;


namespace VALMEBEX.Client.View
{
  /// <summary>
  /// Interaction logic for S84PatientMergeView.xaml
  /// </summary>
  public partial class S84PatientMergeView : UserControl
  {
    public S84PatientMergeView()
    {
      InitializeComponent();
    }


    private void SelectMergeFile_OnClick(object sender, RoutedEventArgs e)
    {
      var saveFileDialog = new OpenFileDialog { DefaultExt = ".xml", Filter = "*.xml|*.xml|*.*|*.*" };
      // The dialog starts in the typed folder only when the text names an existing directory.
      if ( Directory.Exists( MergeFile.Text ) )
        saveFileDialog.InitialDirectory = MergeFile.Text;

      bool? result = saveFileDialog.ShowDialog();
      if( result == true)
      {
        MergeFile.Text = saveFileDialog.FileName;
      }
    }
  }
}
