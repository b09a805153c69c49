/*
 * Opens the S49 record editor in one of four modes and blocks until the user finishes. Register
 * mode and edit mode share Show, which varies only the title and the second Init argument and then
 * reports whether the view model saved. Import mode and the inactive-or-disproved edit mode each
 * pass Init a callback that copies signature, signer organization and update timestamp from the
 * caller's record, clears the signer id and stamps a new registration date. Import returns the
 * edited record; the other modes return a saved flag. Every mode hands Init a clone of the record
 * and waits on the same kind of nested dispatcher frame.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using System;
using System.Windows.Threading;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    public class S49EditCaveRecordPresenter : ViewModelPresenterBase, IS49EditCaveRecordPresenter
    {
        /// <summary>
        /// Supplies RegistrationDate in the import and inactive-or-disproved callbacks in place of
        /// reading system time directly.
        /// </summary>
        private readonly IClock clock;

        public S49EditCaveRecordPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IClock clock)
            : base(navigator, provider)
        {
            this.clock = clock;
        }

        public bool ShowS49InRegisterMode(CaveInfo cave)
        {
            return Show(cave, true);
        }

        public bool ShowS49InEditMode(CaveInfo cave)
        {
            return Show(cave, false);
        }

        public CaveInfo ShowS49InImportMode(CaveInfo cave, bool wasPreviouslyDiscarded)
        {
            // Checked before anything is shown, since both the clone and the callback below read
            // from cave.
            if (cave == null)
            {
                throw new ArgumentNullException(nameof(cave));
            }

            CaveInfo ret = null;
            var keepLooping = new DispatcherFrame();

            var s49 = provider.For<S49EditCaveRecordViewModel>();
            navigator.NavigateTo<S49EditCaveRecordViewModel>(s49,
                                                             vm =>
                                                             {
                                                                 vm.Title = I18NProperties.Instance.S49EditTitle;
                                                                 // The view model receives a clone, while the
                                                                 // callback closes over the original cave, so the
                                                                 // copied fields come from the caller's record. The
                                                                 // callback clears SignerHprId and SignerRole, sets
                                                                 // RegistrationDate to the clock's current time, and
                                                                 // keeps UpdatedTimestamp from the original.
                                                                 vm.Init(cave.Clone(), true, true, false, caveInfo =>
                                                                 {
                                                                     caveInfo.Signature = cave.Signature;
                                                                     caveInfo.SignerOrganization = cave.SignerOrganization;
                                                                     caveInfo.SignerHprId = null;
                                                                     caveInfo.SignerRole = null;
                                                                     caveInfo.RegistrationDate = clock.Now;
                                                                     caveInfo.UpdatedTimestamp = cave.UpdatedTimestamp;

                                                                     // CaveGroupId is carried over only for a record that
                                                                     // was discarded before; otherwise the callback
                                                                     // leaves the group id of the record it receives as
                                                                     // it is.
                                                                     if (wasPreviouslyDiscarded)
                                                                     {
                                                                         caveInfo.CaveGroupId = cave.CaveGroupId;
                                                                     }
                                                                 });
                                                             },
                                                             vm =>
                                                             {
                                                                 // Returns the edited record only when WasSaved is
                                                                 // true, so null tells the caller that nothing was
                                                                 // saved.
                                                                 ret = (vm.WasSaved) ? vm.EditedCaveRecord : null;
                                                                 keepLooping.Continue = false;
                                                             });

            // Blocks in a nested dispatcher loop until the completion callback stops the frame.
            Dispatcher.PushFrame(keepLooping);
            return ret;
        }

        public bool ShowS49InEditModeForInactiveOrDisproved(CaveInfo cave)
        {
            if (cave == null)
            {
                throw new ArgumentNullException(nameof(cave));
            }

            bool ret = false;
            var keepLooping = new DispatcherFrame();

            var s49 = provider.For<S49EditCaveRecordViewModel>();
            navigator.NavigateTo<S49EditCaveRecordViewModel>(s49,
                                                             vm =>
                                                             {
                                                                 vm.Title = I18NProperties.Instance.S49EditTitle;
                                                                 // Differs from import mode in the fourth Init
                                                                 // argument being true, and in a callback that leaves
                                                                 // SignerRole and CaveGroupId untouched while still
                                                                 // clearing SignerHprId.
                                                                 vm.Init(cave.Clone(), true, true, true, caveInfo =>
                                                                 {
                                                                     caveInfo.Signature = cave.Signature;
                                                                     caveInfo.SignerOrganization = cave.SignerOrganization;
                                                                     caveInfo.SignerHprId = null;
                                                                     caveInfo.RegistrationDate = clock.Now;
                                                                     caveInfo.UpdatedTimestamp = cave.UpdatedTimestamp;
                                                                 });
                                                             },
                                                             vm =>
                                                             {
                                                                 // Reports only whether a save happened; no record is
                                                                 // returned to the caller.
                                                                 ret = (vm.WasSaved);
                                                                 keepLooping.Continue = false;
                                                             });

            Dispatcher.PushFrame(keepLooping);
            return ret;
        }

        /// <summary>
        /// Shared by register mode and edit mode. inRegisterMode picks S49Title or S49EditTitle and
        /// is passed as the second Init argument, with the third and fourth arguments both false
        /// and no callback.
        /// </summary>
        private bool Show(CaveInfo cave, bool inRegisterMode)
        {
            if (cave == null)
            {
                throw new ArgumentNullException(nameof(cave));
            }

            bool ret = false;
            var keepLooping = new DispatcherFrame();
            var s49 = provider.For<S49EditCaveRecordViewModel>();
            navigator.NavigateTo<S49EditCaveRecordViewModel>(s49,
                                                             vm =>
                                                             {
                                                                 vm.Title = inRegisterMode ? I18NProperties.Instance.S49Title : I18NProperties.Instance.S49EditTitle;
                                                                 vm.Init(cave.Clone(), inRegisterMode, false, false);
                                                             },
                                                             vm =>
                                                             {
                                                                 ret = (vm.WasSaved);
                                                                 keepLooping.Continue = false;
                                                             });

            Dispatcher.PushFrame(keepLooping);
            return ret;
        }
    }
}
