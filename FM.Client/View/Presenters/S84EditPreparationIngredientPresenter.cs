/*
 * Opens the S84 ingredient editor modally, either to edit an existing IPreparationItem or to
 * create a new one. Both methods pass the ad-qs permission, package size and package unit into the
 * view model. Each then waits in a nested dispatcher frame and returns whatever Ingredient the
 * view model holds when the completion callback runs.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using System.Windows.Threading;

namespace FM.Client.View.Presenters
{
	public class S84EditPreparationIngredientPresenter : ViewModelPresenterBase, IS84EditPreparationIngredientPresenter
	{
		public S84EditPreparationIngredientPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
		{
		}

		public IPreparationItem EditIngredient(IPreparationItem item, bool allowAdQs, double? packageSize, string packageUnit)
		{
			IPreparationItem ret = null;
			var frame = new DispatcherFrame();

			var prescriptionComment = provider.For<S84EditPreparationIngredientViewModel>();
			navigator.NavigateTo(prescriptionComment,
				vm =>
				{
					vm.AllowAdQs = allowAdQs;
					vm.PackageSize = packageSize;
					vm.PackageUnit = packageUnit;
					// IsEditingItem is set before Ingredient is assigned. The create path sets
					// neither, so the view model keeps its own values for both.
					vm.IsEditingItem = true;
					vm.Ingredient = item;
				},
				vm =>
				{
					// ret stays null unless this callback runs; otherwise it is the view model's
					// Ingredient as is, which may be the item passed in.
					ret = vm.Ingredient;
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			return ret;
		}

		public IPreparationItem CreateNewIngredient(bool allowAdQs, double? packageSize, string packageUnit)
		{
			IPreparationItem ret = null;
			var frame = new DispatcherFrame();

			var prescriptionComment = provider.For<S84EditPreparationIngredientViewModel>();
			navigator.NavigateTo(prescriptionComment,
				vm =>
				{
					vm.AllowAdQs = allowAdQs;
					vm.PackageSize = packageSize;
					vm.PackageUnit = packageUnit;
				},
				vm =>
				{
					// The same callback shape as EditIngredient, so a new ingredient comes back
					// only through the view model's Ingredient.
					ret = vm.Ingredient;
					frame.Continue = false;
				});

			Dispatcher.PushFrame(frame);
			return ret;
		}
	}
}
