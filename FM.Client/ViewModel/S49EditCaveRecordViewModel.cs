using System;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The CAVE record dialog (S49): registers or edits one CAVE record in the dialog's record
    /// control (C09, IRegisterAndEditCaveRecords). Outside samstemming the record is saved for the
    /// patient here; in samstemming (import, inactive/disproved) the edited record is only handed
    /// back (EditedCaveRecord), after the caller's own adjustments (beforeSave), for the samstemming
    /// to save.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS49)]
    public class S49EditCaveRecordViewModel : ContextAwareViewModelBase<S49EditCaveRecordViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly ICaveService caveService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        private IRegisterAndEditCaveRecords registerEditCave;
        private string title;
        private CaveInfo cave;
        private bool inRegisterMode;
        private bool inSamstemming;
        private bool onlyEditIsActiveOrDisproved;
        private Action<CaveInfo> beforeSave;
        private bool canSave;

        public S49EditCaveRecordViewModel(IViewNavigator navigator, ICaveService caveService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.caveService = caveService;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public bool WasSaved { get; private set; }

        public CaveInfo EditedCaveRecord { get; private set; }

        public bool CanSave
        {
            get { return canSave; }
            set
            {
                canSave = value;
                RaisePropertyChanged(() => CanSave);
            }
        }

        /// <summary>
        /// The record control's editor (the view sets it); it is filled with the record as soon as
        /// both have come.
        /// </summary>
        public IRegisterAndEditCaveRecords RegisterEditCave
        {
            get { return registerEditCave; }
            set
            {
                registerEditCave = value;
                RaisePropertyChanged(() => RegisterEditCave);
                InitEditor();
            }
        }

        public ICommand SaveClick
        {
            get { return Command.When(x => x.CanSave).Is(Save); }
        }

        public ICommand CloseClick
        {
            get { return Command.Is(Close); }
        }

        /// <summary>
        /// The record to register or edit, the mode, and what the caller does to the record before
        /// it is handed back or saved.
        /// </summary>
        public void Init(CaveInfo caveInfo, bool registerMode, bool samstemming, bool onlyIsActiveOrDisproved, Action<CaveInfo> beforeSaving = null)
        {
            cave = caveInfo;
            inRegisterMode = registerMode;
            inSamstemming = samstemming;
            onlyEditIsActiveOrDisproved = onlyIsActiveOrDisproved;
            beforeSave = beforeSaving;
            WasSaved = false;
            EditedCaveRecord = null;
            InitEditor();
        }

        private void InitEditor()
        {
            if (RegisterEditCave == null || cave == null)
            {
                return;
            }

            RegisterEditCave.OnUpdate = changed => CanSave = changed || inRegisterMode;
            RegisterEditCave.InitCaveRecordValues(cave, null, inSamstemming, inRegisterMode, false, Context, true, onlyEditIsActiveOrDisproved);
            CanSave = inRegisterMode || RegisterEditCave.IsChanged;
        }

        public void Save()
        {
            var record = RegisterEditCave != null ? RegisterEditCave.GetCaveRecord() : cave;
            if (record == null)
            {
                return;
            }

            if (beforeSave != null)
            {
                beforeSave(record);
            }

            EditedCaveRecord = record;
            if (inSamstemming || Context == null || Context.Patient == null)
            {
                WasSaved = true;
                navigator.Close(this);
                return;
            }

            IsViewBusy = true;
            caveService.SaveCaveInfo(record, Context.Patient.Id, inRegisterMode, false, Context.Patient.IsPll, true, result =>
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

                if (RegisterEditCave != null)
                {
                    RegisterEditCave.SetRegisterChanges(false);
                }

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
