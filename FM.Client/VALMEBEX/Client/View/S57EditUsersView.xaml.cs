/*
 * Focuses the user-editing control and, if DataContext is an S57EditUsersViewModel, gives that
 * view model the control's EditUserInformation.
 */
using System.Windows.Controls;
using System.Windows.Input;
using VALMEBEX.Client.ViewModel;
using FM.Client.ViewModel;

namespace VALMEBEX.Client.View
{
	public partial class S57EditUsersView
	{
		public S57EditUsersView()
		{
			InitializeComponent();

			FocusManager.SetFocusedElement(this, editUserInformation);

			var vm = DataContext as S57EditUsersViewModel;
			if (vm != null)
				vm.EditUserInformation = editUserInformation.EditUserInformation;
		}
	}
}
