/*
 * Holds the navigator and provider that derived presenters use to create view models and show
 * them.
 */
using FM.Client.Framework;

namespace FM.Client.View.Presenters
{
    public class ViewModelPresenterBase
    {
        protected readonly IViewNavigator navigator;
        protected readonly IViewAndModelProvider provider;

        public ViewModelPresenterBase(IViewNavigator navigator, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.provider = provider;
        }
    }
}
