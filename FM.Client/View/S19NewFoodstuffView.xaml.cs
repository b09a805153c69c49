using System.Windows;

namespace FM.Client.View
{
	/// <summary>
	/// Interaction logic for S19NewFoodstuffView.xaml
	/// </summary>
	public partial class S19NewFoodstuffView
	{
		/// <summary>
		/// No code-behind logic; the view relies only on its XAML.
		/// </summary>
		public S19NewFoodstuffView()
		{
			InitializeComponent();
		}
	}
}
