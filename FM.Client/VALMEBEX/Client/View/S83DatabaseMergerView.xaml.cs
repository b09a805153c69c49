using System.Windows.Controls;


namespace VALMEBEX.Client.View
{
  /// <summary>
  /// Interaction logic for S83DatabaseMergerView.xaml
  /// </summary>
  public partial class S83DatabaseMergerView : UserControl
  {
    /// <summary>
    /// Default constructor for the database merge view.
    /// </summary>
    public S83DatabaseMergerView()
    {
      InitializeComponent();
    }
  }
}
