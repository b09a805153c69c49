using System.Windows;
using System.Windows.Input;
using Application = System.Windows.Application;

namespace FM.Client.View
{
  /// <summary>
  /// Interaction logic for S43ErrorView.xaml
  /// </summary>
  public partial class S43ErrorView
  {
    public S43ErrorView()
    {
      this.InitializeComponent();

      //Focus close button (makes enter as default)
      FocusManager.SetFocusedElement(this, this.Close);
    }
  }
}
