/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;


namespace VALMEBEX.Client.View
{
  /// <summary>
  ///   Interaction logic for S81CompareDraftToPrescriptionView.xaml
  /// </summary>
  public partial class S81CompareDraftToPrescriptionView : UserControl
  {
    public S81CompareDraftToPrescriptionView()
    {
      InitializeComponent();
    }
  }
}
