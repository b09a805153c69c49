/*
 * Lets the user pick a LIB prescription to link to selectedItem in the S87 screen and returns the
 * pick together with a head flag. The initializer narrows the candidates by anticoagulant
 * capability and, for delivery links, by prescription type, then configures the view model. The
 * completion callback reads the selection and recomputes the head flag. A nested dispatcher frame
 * holds the call until that callback runs.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S87SelectFromPrescriptionListPresenter : ViewModelPresenterBase, IS87SelectFromPrescriptionListPresenter
	{
		private readonly ICheckUserPrivilege checkUserPrivilege;

		public S87SelectFromPrescriptionListPresenter(IViewNavigator navigator, IViewAndModelProvider provider,
			ICheckUserPrivilege checkUserPrivilege) : base(navigator, provider)
		{
			this.checkUserPrivilege = checkUserPrivilege;
		}

		public System.Tuple<LibItemInfo, bool> ChoosePrescriptionFromList(IList<LibItemInfo> libItems, LibListItem selectedItem, bool linkingFromHarmonization, bool allowMasterSelection, bool linkAsDelivery)
		{
			LibItemInfo libItem = null;
			var localPrescriptionIsHead = false;
			var frame = new DispatcherFrame();

			var scomment = provider.For<S87SelectFromPrescriptionListViewModel>();
			navigator.NavigateTo(scomment,
				vm =>
				{
					// Candidates must share selectedItem's CanBeAnticoagulant value. If none
					// match, for example an anticoagulant selection with no anticoagulant
					// candidates, the full list is used instead.
					var items = selectedItem.CanBeAnticoagulant
						? libItems.Where(x => x.CanBeAnticoagulant).ToList()
						: libItems.Where(x => !x.CanBeAnticoagulant).ToList();
					if (!items.Any())
					{
						items = libItems.ToList();
					}

					// Kan du koppla ett dosleveransmärkning i ett recept med ett vanligt recept?
					// Naja, du kan ju, men man är hindrad att kopplas blir matchning mellan två recept av olika slag.
					// Dosleverans kan inte kopplas med Receptförskrivning.
					if (linkAsDelivery)
					{
						// For delivery links, electronic and imported prescriptions are dropped.
						// This filter runs after the fallback, so the list can end up empty.
						items = items.Where(x => x.PrescriptionType != CodingSystems.PrescriptionType.ElectronicPrescription &&
							                   x.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription).ToList();
					}  
					vm.LinkAsDelivery = linkAsDelivery;
					vm.LinkingFromHarmonization = linkingFromHarmonization;
					// The master-selection option is visible only when the caller allows it and
					// the current user holds the link-with-local-as-head privilege. With no
					// current context, a null user is passed to the check.
					vm.AllowMasterSelection = allowMasterSelection && checkUserPrivilege.CanLinkPrescriptionsWithLocalAsHead(navigator?.CurrentContext?.User, true) ? Visibility.Visible : Visibility.Collapsed;
					vm.SetPrescriptions(items, selectedItem);
				},
				vm =>
				{
					libItem = vm.SelectedPrescription;
					// The head flag is true only if master selection is allowed, the privilege
					// check passes again here, and the view model reports
					// LocalPrescriptionIsMaster.
					localPrescriptionIsHead = allowMasterSelection && checkUserPrivilege.CanLinkPrescriptionsWithLocalAsHead(navigator?.CurrentContext?.User, true) && vm.LocalPrescriptionIsMaster;
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			// libItem is whatever SelectedPrescription held when the callback ran, possibly null.
			return new System.Tuple<LibItemInfo, bool>(libItem, localPrescriptionIsHead);
		}
	}
}
