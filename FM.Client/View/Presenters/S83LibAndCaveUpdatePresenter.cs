/*
 * Presenter that hands the navigator and view/model provider to ViewModelPresenterBase and keeps
 * the injected ILibHistoryService in a read-only field.
 */
using FM.Client.Framework;
using FM.Client.Model;

namespace FM.Client.View.Presenters
{
    public class S83LibAndCaveUpdatePresenter : ViewModelPresenterBase, IS83LibAndCaveUpdatePresenter
    {
        private readonly ILibHistoryService historyService;

        public S83LibAndCaveUpdatePresenter(IViewNavigator navigator, IViewAndModelProvider provider, ILibHistoryService historyService)
            : base(navigator, provider)
        {
            this.historyService = historyService;
        }
    }
}
