/*
 * Shows the Sybevel window for a patient's medication text, tracking one window and its view model
 * in static fields shared by all instances and guarded by one ReaderWriterLockSlim. ShowSybevel
 * either brings an already visible window forward, or builds a new view model and window and asks
 * the sybevel service to process the text. MedicationTextProcessed fills the view model from the
 * result and only then shows the window. RefreshSamstilling forwards to the open window's view
 * model, and RunAction closes every SybevelWindow.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public class S68SybevelPresenter : IS68SybevelPresenter, IWantToBeNotifiedWhenMainViewHasClosed
    {
        private readonly ISybevelService sybevelService;
        private readonly IViewAndModelProvider provider;
        /// <summary>
        /// Shared by all instances, and replaced by a new window whenever ShowSybevel finds none
        /// visible.
        /// </summary>
        private static SybevelWindow window;
        /// <summary>
        /// Per instance, unlike the static fields. It is set while a window is being built and its
        /// text processed, and cleared in MedicationTextProcessed. A ShowSybevel call made while it
        /// is set returns at once.
        /// </summary>
        private bool showingWindow;
        private static readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        private static ViewAndViewModel<S68SybevelViewModel> viewAndViewModel;

        public S68SybevelPresenter(ISybevelService sybevelService, IViewAndModelProvider provider)
        {
            this.sybevelService = sybevelService;
            this.provider = provider;
        }

        public void ShowSybevel(IContext context, IContainListOfPrescriptions s00)
        {
            // Only one thread can hold the upgradeable lock at a time, so this check and the
            // switch to the write lock below cannot interleave with another ShowSybevel.
            rwl.EnterUpgradeableReadLock();
            try
            {
                if (showingWindow)
                {
                    return;
                }

                if (window != null && window.IsVisible)
                {
                    BringWindowIntoView();
                }
                else
                {
                    rwl.EnterWriteLock();
                    try
                    {
                        showingWindow = true;

                        viewAndViewModel = provider.For<S68SybevelViewModel>();
                        viewAndViewModel.ViewModel.Context = context;
                        viewAndViewModel.ViewModel.S00 = s00;

                        window = new SybevelWindow { Title = viewAndViewModel.ViewModel.Title };
                        window.Root.Children.Add(viewAndViewModel.View);
                    }
                    finally
                    {
                        rwl.ExitWriteLock();
                    }

                    // Called after the write lock is released but still inside the upgradeable
                    // lock; the window is not shown here but in the callback.
                    sybevelService.ProcessMedicationText(context.Patient.Id, context.MedicationInfoText,
                        MedicationTextProcessed);
                }
            }
            finally
            {
                rwl.ExitUpgradeableReadLock();
            }
        }

        public void RefreshSamstilling()
        {
            rwl.EnterReadLock();
            try
            {
                // Does nothing unless a window is visible, a view model exists and that view model
                // reports it can refresh.
                if (window != null && window.IsVisible &&
                    viewAndViewModel != null && viewAndViewModel.ViewModel.CanRefreshSamstilling)
                {
                    viewAndViewModel.ViewModel.RefreshSamstilling();
                }
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        private void BringWindowIntoView()
        {
            window.BringIntoView();
            // Setting Normal restores a minimized window before it is activated and focused.
            window.WindowState = WindowState.Normal;
            window.Activate();
            window.Focus();
        }

        /// <summary>
        /// If the result is not successful, the window is never shown and showingWindow is cleared,
        /// so a later ShowSybevel call can try again.
        /// </summary>
        private void MedicationTextProcessed(IResult<SybevelOutput> result)
        {
            if (result.Successful)
            {
                rwl.EnterReadLock();
                try
                {
                    viewAndViewModel.ViewModel.HighlightedText = result.Value.HighlightedMedicationText;
                    // Each match pairs two items and is sorted by the first item's Atc, or by the
                    // second item's Atc when the first is blank. So pairs ("N02", x) and ("",
                    // "A01") order as A01, then N02.
                    var medbyatc = result.Value.Matches.OrderBy(x => !string.IsNullOrWhiteSpace(x.Item1.Atc) ? x.Item1.Atc : x.Item2.Atc);
                    // medbyatc is enumerated again for each list; OrderBy is stable, so Lib (the
                    // first items) and ProposedChanges (the second items) keep matching positions.
                    viewAndViewModel.ViewModel.Lib = new ObservableCollection<SybevelMedicationItemWrapper>(medbyatc.Select(x => new SybevelMedicationItemWrapper(x.Item1, viewAndViewModel.ViewModel.NewPrescription, viewAndViewModel.ViewModel.ChangePrescription, viewAndViewModel.ViewModel.StopPrescription)));
                    viewAndViewModel.ViewModel.ProposedChanges = new ObservableCollection<SybevelMedicationItemWrapper>(medbyatc.Select(x => new SybevelMedicationItemWrapper(x.Item2, viewAndViewModel.ViewModel.NewPrescription, viewAndViewModel.ViewModel.ChangePrescription, viewAndViewModel.ViewModel.StopPrescription)));
                    viewAndViewModel.ViewModel.LibItemInfos = result.Value.Lib;
                    // The window is shown only here, on success, and showingWindow is cleared once
                    // it is up.
                    window.Show();
                    BringWindowIntoView();
                    showingWindow = false;
                }
                finally
                {
                    rwl.ExitReadLock();
                }
            }
            else
            {
                showingWindow = false;
            }
        }

        public void RunAction(IContext context)
        {
            // The context argument is unused; ToList takes a snapshot of all open SybevelWindow
            // instances before each one is closed.
            Application.Current.Windows.OfType<SybevelWindow>().ToList().ForEach(x => x.Close());
        }
    }
}
