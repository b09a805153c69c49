using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
	[HelpContext(HelpContexts.ScreenS82)]
    public class S82InsertEditGeneralCommentViewModel : ContextAwareViewModelBase<S82InsertEditGeneralCommentViewModel>, IPopupViewModel, IContextChangeParticipant
    {
		#region Fields
		private string m25generalcommenttext;

        /// <summary>
        /// Gets or sets the Comment property
        /// </summary>
		public string M25GeneralCommentText
        {
            get { return m25generalcommenttext; }
            set
            {
                m25generalcommenttext = value;
                RaisePropertyChanged(x => x.M25GeneralCommentText);
            }
        }
		#endregion

        /// <summary>
        /// Gets the popup title
        /// </summary>
        public string Title
        {
            get { return I18N.S82Title; }
        }
        #region IContextChangeParticipant Members

        /// <summary>
        /// Determines whether a context change is allowed.  The Edit Comment
        /// screen will always reject context change - forcing the user to
        /// explicity cancel their editing.
        /// </summary>
        /// <param name="requestReason">The global context change reason.</param>
        /// <returns></returns>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Always rejecting keeps the popup open across patient or context switches until Save
            // or Cancel closes it.
            return CanContextChangeResponse.Reject;
        }

        #endregion


        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;

        public S82InsertEditGeneralCommentViewModel(IViewNavigator navigator, IPatientService patientService, IClock clock)
        {
			this.navigator = navigator;
            this.patientService = patientService;
		}

        private bool isInitiallyEmpty;

        /// <summary>
        /// Post initialisation
        /// </summary>
        public void Initialize()
        {
            // Loads the patient's unsent general comment asynchronously; the text box stays empty
            // until the callback below runs.
            patientService.GetUnsentM25GeneralComment(Context.Patient.Id, ProcessUnsentM25Comments);
        }

        private void ProcessUnsentM25Comments(IResult<FM.Common.DataModel.PatientM25GeneralComment> result)
        {
            // Cleared first so a failed call or a null value still leaves an empty string rather
            // than text from an earlier load.
            M25GeneralCommentText = string.Empty;
            if (result.Successful && result.Value != null)
            {
               M25GeneralCommentText = result.Value.Message;
            }

            // Set only when nothing unsent was found, so Cancel knows there was no comment to
            // restore.
            if (string.IsNullOrEmpty(M25GeneralCommentText))
            {
                isInitiallyEmpty = true;
            }
        }

		/// <summary>
        /// This method is called when the save button is pressed and the Comment needs to be saved.
        /// </summary>
		public void Save()
        {
            // Sends whatever text is present, including an empty string, then closes without
            // waiting for a result.
            patientService.RegisterNewOutgoingM25GeneralComment(Context.Patient.Id, M25GeneralCommentText);

            // Close the popup window
			navigator.Close(this);
		}

		/// <summary>
        /// This is called when the cancel button is pressed, and the popup needs to be closed.
        /// </summary>
		public void Cancel()
        {
            // When the popup opened with no comment, any text typed is discarded on cancel;
            // otherwise the edited text is left in place when the popup closes.
            if (isInitiallyEmpty)
            {
                M25GeneralCommentText = string.Empty;
            }

			// Close the popup window
			navigator.Close(this);
		}
    }
}
