using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The patient's general comments from the multidose dispenser (S81), as the S81 presenter
    /// adds them. A doctor who answers multidose questions, seeing all comments, marks the
    /// received ones as seen with OK; others only close.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS81)]
    public class S81ViewPatientGeneralCommentViewModel : ContextAwareViewModelBase<S81ViewPatientGeneralCommentViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IMarkM25GeneralCommentsAsRead markAsRead;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        private string okButtonText;

        public S81ViewPatientGeneralCommentViewModel(IViewNavigator navigator, IMarkM25GeneralCommentsAsRead markAsRead, ICheckUserPrivilege checkUserPrivilege)
        {
            this.navigator = navigator;
            this.markAsRead = markAsRead;
            this.checkUserPrivilege = checkUserPrivilege;
            Comments = new ObservableCollection<PatientM25GeneralComment>();
        }

        public string Title
        {
            get { return I18N.S81Title; }
        }

        /// <summary>
        /// Only the comments of the PLL (the patient's prescription list) are shown.
        /// </summary>
        public bool OnlyPll { get; set; }

        public ObservableCollection<PatientM25GeneralComment> Comments { get; private set; }

        public string OkButtonText
        {
            get { return okButtonText; }
            set
            {
                okButtonText = value;
                RaisePropertyChanged(() => OkButtonText);
            }
        }

        public ICommand OkClick
        {
            get { return Command.Is(Ok); }
        }

        public void AddCommentInfo(PatientM25GeneralComment comment)
        {
            if (comment != null)
            {
                Comments.Add(comment);
            }
        }

        /// <summary>
        /// Marks the received comments up to the newest shown as seen by the doctor (see the
        /// class summary), then closes.
        /// </summary>
        public void Ok()
        {
            var received = Comments.Where(x => !x.Outgoing).ToList();
            if (!OnlyPll && received.Any() && Context != null && Context.Patient != null && Context.User != null
                && checkUserPrivilege.CanAnswerMultidoseQuestions(Context.User))
            {
                markAsRead.UpdateAllReceivedM25GeneralCommentsToSeen(Context.Patient.Id, Context.User.Id, received.Max(x => x.Created));
            }

            navigator.Close(this);
        }
    }
}
