/*
 * Pairs a view with its view model and forwards context-change questions to the view model. The
 * generic subclass adds typed access over the same stored object.
 */
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
	public class ViewAndViewModel : IContextChangeParticipant
	{
		public UIElement View { get; private set; }

		public object UntypedViewModel { get; protected set; }

		public ViewAndViewModel(UIElement view, object viewModel)
		{
			View = view;
			UntypedViewModel = viewModel;
		}

		public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
		{
			var participant = UntypedViewModel as IContextChangeParticipant;
			// A view model that doesn't take part in context changes never blocks one.
			if (participant == null)
			{
				return CanContextChangeResponse.Allow;
			}
			return participant.CanContextChange(requestReason);
		}
	}

	public class ViewAndViewModel<T> : ViewAndViewModel where T : ViewModelBase<T>
	{
		public T ViewModel
		{
			get
			{
				// Yields null if the stored object isn't a T, for example after a subclass set
				// UntypedViewModel to another type.
				return UntypedViewModel as T;
			}
			set
			{
				UntypedViewModel = value;
			}
		}

		public ViewAndViewModel(UIElement view, T viewModel)
			: base(view, viewModel)
		{
		}
	}
}
