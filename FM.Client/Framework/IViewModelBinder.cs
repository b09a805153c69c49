/*
 * Ties a WPF FrameworkElement view to a view model object through Bind.
 */
using System.Windows;

namespace FM.Client.Framework
{
    public interface IViewModelBinder
    {
        void Bind(FrameworkElement view, object viewModel);
    }
}
