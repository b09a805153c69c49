/*
 * Turns a view model method and an optional bool property, both found by reflection, into a WPF
 * command. CanExecute reads the property on every call. Change notifications for that property's
 * name raise CanExecuteChanged. Execute queues the method call on the application dispatcher
 * instead of running it at once.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace FM.Client.Framework
{
	public class ReflectiveCommand : ICommand
	{
		/// <summary>
		/// Starts with an empty handler so it can be raised without a null check.
		/// </summary>
		public event EventHandler CanExecuteChanged = (a, b) => {};
		private readonly PropertyInfo canExecute;
		private readonly MethodInfo execute;
		private readonly object viewModel;
		private bool isExecuting = false;

		public ReflectiveCommand(object viewModel, MethodInfo execute, PropertyInfo canExecute)
		{
			this.viewModel = viewModel;
			this.execute = execute;
			this.canExecute = canExecute;

			var notify = this.viewModel as INotifyPropertyChanged;
			if (notify != null && this.canExecute != null)
			{
				notify.PropertyChanged += (s, e) =>
				{
					if (e.PropertyName == this.canExecute.Name) 
						CanExecuteChanged(this, EventArgs.Empty);
				};
			}
		}

		public bool CanExecute(object parameter)
		{
			// Without a canExecute property the command is always enabled.
			if (canExecute != null)
				return (bool)canExecute.GetValue(viewModel, null);

			return true;
		}

		public void Execute(object parameter)
		{
			var action = new Action(() =>
			{
				// Skips the call while an earlier invocation of this command has not yet finished;
				// the flag is cleared in finally even if the method throws.
				if (!isExecuting)
				{
					isExecuting = true;
					try
					{
						object[] args = null;
						try
						{
							// A null parameter invokes the method with no arguments, and an
							// object[] becomes the whole argument list. Any other value becomes a
							// single argument, e.g. "x" gives args {"x"}.
							if (parameter != null)
							{
								if (parameter is object[])
								{
									args = parameter as object[];
								} else
								{
									args = new object[] { parameter };
								}
							}
						}
						catch (Exception)
						{
							args = null;
						}

						finally
						{
							// Placed in finally, so the method is invoked even if building args
							// failed, with args then null.
							execute.Invoke(viewModel, args);
						}
					}
					finally
					{
						isExecuting = false;
					}
				}
			});

			// Execute returns before the method runs, so exceptions from the method surface on the
			// dispatcher, not to the caller of Execute.
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
		}
	}
}
