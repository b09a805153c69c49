using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FM.Client.Framework;
using FM.Common.Framework;

namespace FM.Client.Framework
{
	public class ViewAndModelProvider : IViewAndModelProvider
	{
		private readonly IViewNavigator navigator;
		private readonly IServiceLocator serviceLocator;
		private readonly IViewModelBinder viewModelBinder;
		public ViewAndModelProvider(IViewNavigator navigator, IViewModelBinder viewModelBinder, IServiceLocator serviceLocator)
		{
			this.navigator = navigator;
			this.serviceLocator = serviceLocator;
			this.viewModelBinder = viewModelBinder;
		}

		public ViewAndViewModel<T> For<T>() where T : ViewModelBase<T>
		{
			return For<T>(null);
		}

		/// <summary>
		/// Creates the view from the view model's type name, with "ViewModel" replaced by "View".
		/// Example: A.ViewModel.XViewModel becomes A.View.XView. The view's DataContext must
		/// already hold a T.
		/// </summary>
		public ViewAndViewModel<T> For<T>(Action<T> preInit) where T : ViewModelBase<T>
		{
			Console.WriteLine(typeof (T).Name);

			var sw = new Stopwatch();
			sw.Start();

			string viewModelName = typeof (T).FullName;
			string viewName = viewModelName.Replace("ViewModel", "View");
			if (MvvmHelpers.IsInDesignMode)
			{
				return ForDesignMode<T>(viewName);
			}

			// The second argument is true, so an unknown view type name throws instead of
			// returning null.
			Type viewType = Type.GetType(viewName, true);
			var view = Activator.CreateInstance(viewType) as FrameworkElement;

			var viewInstantiated = sw.ElapsedMilliseconds;

			var viewModel = view.DataContext as T;
			if (viewModel == null)
			{
				throw new Exception(string.Format("The DataContext on '{0}' is not set to an view model of type '{1}. Make sure that the view is using the view model locator correctly.'", viewName, viewModelName));
			}

			// preInit runs before the context and the bindings are applied, so it sees an unbound
			// view model.
			if (preInit != null)
			{
				preInit(viewModel);
			}

			double viewModelContextBinderTime = 0;
			if (navigator.CurrentContext != null)
			{
				var contextAwareModel = viewModel as IContextAwareViewModel;
				if (contextAwareModel != null)
				{
					// Only context-aware view models receive the navigator's current context, and
					// only when that context exists.
					contextAwareModel.UntypedContext = navigator.CurrentContext;
					viewModelContextBinderTime = sw.ElapsedMilliseconds - viewInstantiated;
				}
			}

			viewModelBinder.Bind(view, viewModel);

			var viewModelBound = sw.ElapsedMilliseconds - (viewInstantiated + viewModelContextBinderTime);

			sw.Stop();

			// Unloaded removes the Loaded handler again. The Unloaded handler itself stays
			// attached.
			view.Loaded += ForceAdornedLayerRefresh<T>;
			view.Unloaded += UnloadedCleanup<T>;

			return new ViewAndViewModel<T>(view, viewModel);
		}

		private void UnloadedCleanup<T>(object sender, RoutedEventArgs e) where T : ViewModelBase<T>
		{
			var control = sender as FrameworkElement;
			if (control != null)
			{
				control.Loaded -= this.ForceAdornedLayerRefresh<T>;
			}
		}

		/// <summary>
		/// The first time a control page is viewed the AdornerLayer on the AdornedElementPlaceholder does not exist so
		/// when the validation errors currently on those fields are displayed an exception is thrown as the adorner layer does not exist.
		/// <para>
		/// To ensure that the AdornedLayer does exist we handle the Loaded event and if the datacontext is a viewmodel and it has validation errors we call 
		/// InvalidateVisual on the view. This drops the AdornedLayer and makes it visible to the validation engine.
		/// </para>
		/// <para>
		/// Note By default you can only have once AdornedLayer on the root element.
		/// </para>
		/// </summary>
		private void ForceAdornedLayerRefresh<T>(object sender, RoutedEventArgs e) where T : ViewModelBase<T>
		{
			var control = sender as FrameworkElement;
			if (control != null && (control.DataContext as T)?.HasValidationErrors == true)
			{
				control.InvalidateVisual();
			}
		}

		private ViewAndViewModel<T> ForDesignMode<T>(string viewName) where T : ViewModelBase<T>
		{
			string message = "Design-time view of\n" + viewName;

			// create a placeholder view with the right type of view model - just enough to get databinding errors in the designer
			var placeholder = serviceLocator.Get<T>();
			var view = new Border
			{
				DataContext = placeholder,
				BorderThickness = new Thickness(5),
				BorderBrush = Brushes.Yellow,
				Background = Brushes.Transparent,
				Child = new TextBlock
				{
					Foreground = Brushes.Black,
					Text = message,
					TextAlignment = TextAlignment.Center,
					HorizontalAlignment = HorizontalAlignment.Center,
					VerticalAlignment = VerticalAlignment.Center
					// make message easier to see in the grey-on-grey default VS theme
				}
			};
			return new ViewAndViewModel<T>(view, placeholder);
		}
	}
}
