using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Updating the local CAVE record from the external one in samstemming (S36): the local record
    /// is edited beside the external one (read only), and saved for the patient as a new version
    /// of the local record; the S36 presenter marks the samstemming row updated when it was saved.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS36)]
    public class S36UpdateLocalCaveViewModel : ContextAwareViewModelBase<S36UpdateLocalCaveViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly ICaveService caveService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private SamstemmingCaveRowViewer row;
        private IRegisterAndEditCaveRecords editLocalCave;
        private IRegisterAndEditCaveRecords editExternalCave;

        public S36UpdateLocalCaveViewModel(IViewNavigator navigator, ICaveService caveService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.caveService = caveService;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        public string Title
        {
            get { return I18N.S49EditTitle; }
        }

        public bool WasSaved { get; private set; }

        /// <summary>
        /// The local record's editor (the view's record control; set by the view).
        /// </summary>
        public IRegisterAndEditCaveRecords EditLocalCave
        {
            get { return editLocalCave; }
            set
            {
                editLocalCave = value;
                InitEditors();
            }
        }

        /// <summary>
        /// The external record's control (read only; set by the view).
        /// </summary>
        public IRegisterAndEditCaveRecords EditExternalCave
        {
            get { return editExternalCave; }
            set
            {
                editExternalCave = value;
                InitEditors();
            }
        }

        public ICommand SaveClick
        {
            get { return Command.Is(Save); }
        }

        public ICommand CloseClick
        {
            get { return Command.Is(Close); }
        }

        public void Initialize(SamstemmingCaveRowViewer samstemmingRow)
        {
            row = samstemmingRow;
            WasSaved = false;
            InitEditors();
        }

        private CaveInfo LocalCave
        {
            get { return row != null && row.Local != null ? row.Local.CaveInfo : null; }
        }

        private CaveInfo ExternalCave
        {
            get { return row != null && row.External != null ? row.External.CaveInfo : null; }
        }

        private void InitEditors()
        {
            if (row == null)
            {
                return;
            }

            if (EditLocalCave != null && LocalCave != null)
            {
                EditLocalCave.InitCaveRecordValues(LocalCave.Clone(), ExternalCave, true, false, false, Context, true, false);
            }

            if (EditExternalCave != null && ExternalCave != null)
            {
                EditExternalCave.InitCaveRecordValues(ExternalCave, LocalCave, true, false, true, Context, true, false);
            }
        }

        /// <summary>
        /// Saves the edited local record as the next version of the one it replaces.
        /// </summary>
        public void Save()
        {
            if (EditLocalCave == null || LocalCave == null || Context == null || Context.Patient == null)
            {
                return;
            }

            var updated = EditLocalCave.GetCaveRecord();
            IsViewBusy = true;
            caveService.SaveCaveInfoWithPrevious(updated, LocalCave, Context.Patient.Id, false, false, true, result =>
            {
                IsViewBusy = false;
                if (!result.Successful)
                {
                    messageBoxPresenter.ShowNotification(Title, result.ErrorMessage ?? (result.Exception != null ? result.Exception.Message : null));
                    return;
                }

                if (result.Value != null)
                {
                    Context.Patient = result.Value;
                }

                row.Local.CaveInfo = updated;
                WasSaved = true;
                navigator.Close(this);
            });
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
