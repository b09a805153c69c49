/*
 * Lists kortdoses from the service, sorted by ShortDose, filtered by the Filter text and
 * optionally including FEST items, and lets the user add, edit or remove local ones. Nothing is
 * loaded at construction. The list fills only through the search command or after an add, edit or
 * remove. Add and edit run the S70 dialog; when it returns an item, the list is reloaded and that
 * item is reselected by id. CanEditOrRemove gates edit and remove both in the commands and inside
 * the methods.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The kortdose register (S69): the kortdoses (local, and FEST's when asked), filtered by a
    /// text; local ones are registered and edited in S70 and can be removed.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS69)]
    public class S69KortdoseViewModel : ViewModelBase<S69KortdoseViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IKortdoseService kortdoseService;
        private readonly IS70EditKortdosePresenter s70Presenter;

        private ObservableCollection<Kortdose> kortdoses;
        private Kortdose selectedKortdose;
        private string filter;
        private bool includeFestItems;

        public S69KortdoseViewModel(IViewNavigator navigator, IKortdoseService kortdoseService, IS70EditKortdosePresenter s70Presenter)
        {
            this.navigator = navigator;
            this.kortdoseService = kortdoseService;
            this.s70Presenter = s70Presenter;
            Kortdoses = new ObservableCollection<Kortdose>();
        }

        public string Title
        {
            get { return I18N.S70Title; }
        }

        public ObservableCollection<Kortdose> Kortdoses
        {
            get { return kortdoses; }
            set
            {
                kortdoses = value;
                RaisePropertyChanged(() => Kortdoses);
            }
        }

        public Kortdose SelectedKortdose
        {
            get { return selectedKortdose; }
            set
            {
                selectedKortdose = value;
                RaisePropertyChanged(() => SelectedKortdose);
                // CanEditOrRemove is derived from the selection, so it is raised here so that
                // anything bound to it updates.
                RaisePropertyChanged(() => CanEditOrRemove);
            }
        }

        /// <summary>
        /// Only local kortdoses can be edited or removed.
        /// </summary>
        public bool CanEditOrRemove
        {
            // Items marked IsFromFest cannot be edited or removed here, and with no selection both
            // actions are off.
            get { return SelectedKortdose != null && !SelectedKortdose.IsFromFest; }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                RaisePropertyChanged(() => Filter);
            }
        }

        public bool IncludeFestItems
        {
            get { return includeFestItems; }
            set
            {
                includeFestItems = value;
                RaisePropertyChanged(() => IncludeFestItems);
            }
        }

        public ICommand SearchClick
        {
            get { return Command.Is(LoadKortdoses); }
        }

        public ICommand AddClick
        {
            get { return Command.Is(Add); }
        }

        public ICommand EditClick
        {
            get { return Command.When(x => x.CanEditOrRemove).Is(Edit); }
        }

        public ICommand RemoveClick
        {
            get { return Command.When(x => x.CanEditOrRemove).Is(Remove); }
        }

        public ICommand CloseClick
        {
            get { return Command.Is(Close); }
        }

        public void LoadKortdoses()
        {
            // A null filter is sent as an empty string, and a null answer gives an empty list. The
            // new collection replaces the old one, but SelectedKortdose is left unchanged and may
            // still refer to an item from the previous list.
            var items = kortdoseService.LoadItems(IncludeFestItems, Filter ?? string.Empty) ?? new List<Kortdose>();
            Kortdoses = new ObservableCollection<Kortdose>(items.OrderBy(x => x.ShortDose));
        }

        public void Add()
        {
            var added = s70Presenter.ShowS70InRegisterMode();
            if (added != null)
            {
                LoadKortdoses();
                // The reload uses the current filter and FEST setting. A new kortdose that does
                // not match the filter is not in the list, so the selection becomes null.
                SelectedKortdose = Kortdoses.FirstOrDefault(x => x.Id == added.Id);
            }
        }

        public void Edit()
        {
            // Checked again because Edit is public and can be called without going through the
            // command.
            if (!CanEditOrRemove)
            {
                return;
            }

            var edited = s70Presenter.ShowS70InEditMode(SelectedKortdose);
            if (edited != null)
            {
                LoadKortdoses();
                SelectedKortdose = Kortdoses.FirstOrDefault(x => x.Id == edited.Id);
            }
        }

        public void Remove()
        {
            if (!CanEditOrRemove)
            {
                return;
            }

            // The selection is cleared before reloading because the removed item will not be in
            // the new list.
            kortdoseService.RemoveKortdose(SelectedKortdose.Id);
            SelectedKortdose = null;
            LoadKortdoses();
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
