/*
 * Supplies a view and view model for T, with an overload that takes an Action<T> preInit.
 */
using System;

namespace FM.Client.Framework
{
    public interface IViewAndModelProvider
    {
        ViewAndViewModel<T> For<T>() where T : ViewModelBase<T>;

        ViewAndViewModel<T> For<T>(Action<T> preInit) where T : ViewModelBase<T>;
    }
}
