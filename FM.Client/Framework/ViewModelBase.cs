using System;
using System.Linq.Expressions;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Framework
{
	/// <summary>
	///     Provides common functionality for view models included completion of async tasks,
	///     validation of properties implementing IDataErrorInfo and support for retries after specific types of errors.
	/// </summary>
	/// <typeparam name="TViewModel">The type of the view model.</typeparam>
	public abstract class ViewModelBase<TViewModel> : ValidatableObjectBase<TViewModel>, IViewModel
		where TViewModel : ViewModelBase<TViewModel>
	{
		private bool isViewActive;
		private bool isViewBusy;

		public I18NProperties I18N => I18NProperties.Instance;

		protected bool IsInDesignMode => MvvmHelpers.IsInDesignMode;

		public bool IsViewActive
		{
			get { return this.isViewActive; }
			set { this.isViewActive = value;
				this.RaisePropertyChanged(x => x.IsViewActive);
			}
		}

		public bool IsViewBusy
		{
			get { return this.isViewBusy; }
			set { this.isViewBusy = value;
				this.RaisePropertyChanged(x => x.IsViewBusy);
			}
		}
		/// <summary>
		///     Executes the specified delegate on a background thread. If <paramref name="blocking"/> is <c>true</c>,
		///     the caller will not be able to proceed until execution completes, even though the operation is on a different thread.
		///     <para>
		///         When in blocking mode, be aware that executing a modal dialog on the UI thread from the completion routine will
		///         cause a runtime exception.
		///     </para>
		/// </summary>
		protected void ExecuteInBackground<T>(Func<T> run, Action<IResult<T>> onCompletion, bool blocking = true)
		{
			DispatcherHelper.ExecuteOnSeparateThread(run, onCompletion, null, blocking);
		}

		/// <summary>
		///     Executes the specified delegate on a background thread. If <paramref name="blocking"/> is <c>true</c>,
		///     the caller will not be able to proceed until execution completes, even though the operation is on a different thread.
		///     <para>
		///         When in blocking mode, be aware that executing a modal dialog on the UI thread from the completion routine will
		///         cause a runtime exception.
		///     </para>
		/// </summary>
		protected void ExecuteInBackground(Action run, Action<IResult<object>> onCompletion, bool blocking = true)
		{
			// Wraps the action as a Func that returns null, so the typed overload can report
			// completion and errors.
			ExecuteInBackground(() =>
				{
					run();
					return (object)null;
				}, onCompletion, blocking);
		}

		protected void ExecuteOnUiThread(Action action)
		{
			DispatcherHelper.ExecuteOnUiThread(action);
		}

		/// <summary>
		/// Every access creates a new CommandExpression, so read it once and keep the result.
		/// </summary>
		public ICommandExpression<TViewModel> Command => new CommandExpression(this as TViewModel);

		public class CommandExpression : ICommandExpression<TViewModel>
		{
			private readonly TViewModel viewModel;
			private Action action;
			private bool canExecute = true;

			public CommandExpression(TViewModel viewModel)
			{
				this.viewModel = viewModel;
			}

			public void Execute(object parameter)
			{
				if (action != null)
				{
					action();
				}
			}

			public bool CanExecute(object parameter)
			{
				return this.canExecute;
			}

			public event EventHandler CanExecuteChanged;

			/// <summary>
			/// Looks up the property's getter by name, re-evaluates CanExecute whenever the
			/// property changes, and applies the current value at once.
			/// </summary>
			public ICommandExpression<TViewModel> When(Expression<Func<TViewModel, bool>> booleanProperty)
			{
				string member = GetPropertyName(booleanProperty);
				Func<TViewModel, object> getter = PropertyGetters[member];

				// The cast to bool requires the getter to return a boolean value.
				var change = new Action(() => SetCanExecute((bool)getter(viewModel)));
				viewModel.CallbackFor(booleanProperty).Is(change);
				change();
				return this;
			}

			/// <summary>
			/// Replaces any earlier action. If no action is set, Execute does nothing.
			/// </summary>
			public ICommandExpression<TViewModel> Is(Action doAction)
			{
				action = doAction;
				return this;
			}

			private void SetCanExecute(bool value)
			{
				canExecute = value;
				if (CanExecuteChanged != null)
				{
					CanExecuteChanged(this, new EventArgs());
				}
			}
		}
	}
}
