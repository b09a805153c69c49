/*
 * Holds the two PloInfo records the dialog shows and records whether the user chose to continue.
 * The presenter sets CurrentPlo and ExternalPlo before the dialog is shown and reads
 * ContinueWithUpdate once it closes. Update and Cancel set that flag first and then close through
 * the navigator, so the value is in place when the presenter reads it. Each property setter raises
 * a change notification so bound controls refresh.
 */
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;
using FM.Client.Framework;
using FM.Common.DataModel;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(185)]
    public class S85ShowPloInfoViewModel : ViewModelBase<S85ShowPloInfoViewModel>, IPopupViewModel
    {

        #region Private Members
        private string title;
        private PloInfo currentplo;
        private PloInfo externalplo;
        /// <summary>
        /// Starts false and stays false unless something sets it true, as Update does, so the
        /// dialog answers "do not continue" unless Update sets it.
        /// </summary>
        private bool continuewithupdate;
        private readonly IViewNavigator navigator;

       
        #endregion


        #region Public Properties

        /// <summary>
        ///     Gets / sets the Window Title
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }


        /// <summary>
        ///     Gets / sets the CurrentPlo
        /// </summary>
        public PloInfo CurrentPlo
        {
            get { return currentplo; }
            set
            {
                currentplo = value;
                RaisePropertyChanged(() => CurrentPlo);
            }
        }


        /// <summary>
        ///     Gets / sets the ExternalPlo
        /// </summary>
        public PloInfo ExternalPlo
        {
            get { return externalplo; }
            set
            {
                externalplo = value;
                RaisePropertyChanged(() => ExternalPlo);
            }
        }


        // <summary>
        // Gets / sets whether to continue
        // </summary>
        public bool ContinueWithUpdate
        {
            get { return continuewithupdate; }
            set 
            { 
                continuewithupdate = value;
                RaisePropertyChanged(() => ContinueWithUpdate);
            }
        }
   

        #endregion
       
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="navigator"></param>
        public S85ShowPloInfoViewModel(IViewNavigator navigator)
            : base()
        {

            this.navigator = navigator;
            Title = I18N.S85Title;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public void Cancel()
        {
            // Cleared before closing so the presenter's close callback reads false even if the
            // flag was set earlier.
            ContinueWithUpdate = false;
            navigator.Close(this);
        }

        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            // Set before Close because the presenter copies this flag in its close callback and
            // then ends its wait.
            ContinueWithUpdate = true;
            navigator.Close(this);
        }

      

    }

    
}
