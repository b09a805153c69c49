/*
 * Edits a manually registered Helfo application for the current patient in a popup, together with
 * an optional single reply. The caller either passes an existing application to
 * InitializeForExisting, or first sets the product group, RefHjemmel and viewer and then calls
 * InitializeForLib or InitializeForNib. Those methods choose which HelfoApplication object is
 * edited and whether the sent date and applicant name can be changed. Property callbacks keep
 * CanSave, the read-only comment and the visibility of the decision date fields up to date. Save
 * writes the form back into Application and sends it to the application service, and the callback
 * either refreshes the patient's application list and closes or shows the popup again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS31)]
    public class S31ManualRegistrationOfHelfoApplicationViewModel : ContextAwareViewModelBase<S31ManualRegistrationOfHelfoApplicationViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        string medicationname;
        string brandnameid;
        Guid? freetextmedicationid;
        Guid? preparationid;
        DateTime? applicationsentdate;
        string applicantname;
        DateTime? validuntildate;
        DateTime? approveddate;
        string title;
        /// <summary>
        /// The application object being edited. Save writes the form values into it, so it must be
        /// set by one of the Initialize methods first.
        /// </summary>
        HelfoApplication application;
        string productgroupid;
        CodedValue refhjemmel;
        string refusjonshjemmeltext;
        IList<CodedString> applicationanswerlist;
        CodedString selectedanswer;
        Visibility isvisiblevaliduntildate;
        Visibility isvisibleapproveddate;
        bool cansave;
        string applicationsenttext;
        bool isenabledapplicationsentdate;
        bool isreadonlyapplicantname;
        bool applicationsent;
        HelfoApplicationsViewer helfoviewer;
        string replycomment;
        bool isreadonlyreplycomment;

        readonly IViewNavigator navigator;
        readonly IApplicationService applicationService;
        readonly IClock clock;
        readonly IViewAndModelProvider provider;

        public string MedicationName { get { return medicationname; } set { medicationname = value; RaisePropertyChanged("MedicationName"); } }
        public string BrandNameId { get { return brandnameid; } set { brandnameid = value; RaisePropertyChanged("BrandNameId"); } }
        public Guid? FreeTextMedicationId { get { return freetextmedicationid; } set { freetextmedicationid = value; RaisePropertyChanged("FreeTextMedicationId"); } }
        public Guid? PreparationId { get { return preparationid; } set { preparationid = value; RaisePropertyChanged("PreparationId"); } }
        public DateTime? ApplicationSentDate { get { return applicationsentdate; } set { applicationsentdate = value; RaisePropertyChanged("ApplicationSentDate"); } }
        public string ApplicantName { get { return applicantname; } set { applicantname = value; RaisePropertyChanged("ApplicantName"); } }
        public DateTime? ValidUntilDate { get { return validuntildate; } set { validuntildate = value; RaisePropertyChanged("ValidUntilDate"); } }
        public DateTime? ApprovedDate { get { return approveddate; } set { approveddate = value; RaisePropertyChanged("ApprovedDate"); } }
        public string Title { get { return title; } set { title = value; RaisePropertyChanged("Title"); } }
        public HelfoApplication Application { get { return application; } set { application = value; RaisePropertyChanged("Application"); } }
        public string ProductGroupId { get { return productgroupid; } set { productgroupid = value; RaisePropertyChanged("ProductGroupId"); } }
        public CodedValue RefHjemmel { get { return refhjemmel; } set { refhjemmel = value; RaisePropertyChanged("RefHjemmel"); } }
        public string RefusjonsHjemmelText { get { return refusjonshjemmeltext; } set { refusjonshjemmeltext = value; RaisePropertyChanged("RefusjonsHjemmelText"); } }
        public IList<CodedString> ApplicationAnswerList { get { return applicationanswerlist; } set { applicationanswerlist = value; RaisePropertyChanged("ApplicationAnswerList"); } }
        public CodedString SelectedAnswer { get { return selectedanswer; } set { selectedanswer = value; RaisePropertyChanged("SelectedAnswer"); } }
        public Visibility IsVisibleValidUntilDate { get { return isvisiblevaliduntildate; } set { isvisiblevaliduntildate = value; RaisePropertyChanged("IsVisibleValidUntilDate"); } }
        public Visibility IsVisibleApprovedDate { get { return isvisibleapproveddate; } set { isvisibleapproveddate = value; RaisePropertyChanged("IsVisibleApprovedDate"); } }
        public bool CanSave { get { return cansave; } set { cansave = value; RaisePropertyChanged("CanSave"); } }
        public string ApplicationSentText { get { return applicationsenttext; } set { applicationsenttext = value; RaisePropertyChanged("ApplicationSentText"); } }
        public bool IsEnabledApplicationSentDate { get { return isenabledapplicationsentdate; } set { isenabledapplicationsentdate = value; RaisePropertyChanged("IsEnabledApplicationSentDate"); } }
        public bool IsReadOnlyApplicantName { get { return isreadonlyapplicantname; } set { isreadonlyapplicantname = value; RaisePropertyChanged("IsReadOnlyApplicantName"); } }
        public bool ApplicationSent { get { return applicationsent; } set { applicationsent = value; RaisePropertyChanged("ApplicationSent"); } }
        public HelfoApplicationsViewer HelfoViewer { get { return helfoviewer; } set { helfoviewer = value; RaisePropertyChanged("HelfoViewer"); } }
        public string ReplyComment { get { return replycomment; } set { replycomment = value; RaisePropertyChanged("ReplyComment"); } }
        public bool IsReadOnlyReplyComment { get { return isreadonlyreplycomment; } set { isreadonlyreplycomment = value; RaisePropertyChanged("IsReadOnlyReplyComment"); } }

        public S31ManualRegistrationOfHelfoApplicationViewModel(IViewNavigator navigator, IApplicationService applicationService, IClock clock, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.clock = clock;
            this.provider = provider;
            this.applicationService = applicationService;
            Title = I18N.S31TitleDefault;
            // The answer choices come from the ReimbursementDecision coding system.
            ApplicationAnswerList = FM.Common.DataModel.CodingSystems.ReimbursementDecision.ToList();
            ValidUntilDate = null;
            ApprovedDate = null;
            // A new form defaults the sent date to the clock's current time.
            ApplicationSentDate = clock.Now;
            CanSave = false;
            IsReadOnlyReplyComment = true;

            CallbackFor(x => x.SelectedAnswer).Is(() =>
                                                      {
                                                          // The valid-until and approved-date fields appear
                                                          // only for a Granted answer. Hidden, unlike
                                                          // Collapsed, keeps their layout space.
                                                          IsVisibleValidUntilDate = IsVisibleApprovedDate = SelectedAnswer == FM.Common.DataModel.CodingSystems.ReimbursementDecision.Granted ? Visibility.Visible : Visibility.Hidden;
                                                          // The reply comment can be edited only after an
                                                          // answer is chosen. ExecuteNow applies the initial
                                                          // null-answer state: both date fields hidden and the
                                                          // comment read-only.
                                                          IsReadOnlyReplyComment = SelectedAnswer == null;
                                                      }).ExecuteNow();

            // RefHjemmel has two callbacks, one recomputing CanSave and one refreshing
            // RefusjonsHjemmelText.
            CallbackFor(x => x.RefHjemmel).Is(UpdateButtonStatus);
            CallbackFor(x => x.ApplicantName).Is(UpdateButtonStatus);
            CallbackFor(x => x.ApplicationSentText).Is(UpdateButtonStatus);
            CallbackFor(x => x.ApplicationSentDate).Is(UpdateButtonStatus);
            CallbackFor(x => x.ApprovedDate).Is(UpdateButtonStatus);
            CallbackFor(x => x.RefHjemmel).Is(RefHjemmelCallback);

            RuleFor(x => ApplicantName).MustNotBeEmpty().WithMessage(I18N.S31ValidationErrorApplicantName);
            // The approved date is checked only when the answer is Granted and a date is entered,
            // and it must not be later than the clock's current time. A Granted answer with
            // tomorrow's date fails with the approved-date message.
            RuleFor(x => x.ApprovedDate).DependsOn(x => x.SelectedAnswer).When(x => x.SelectedAnswer == FM.Common.DataModel.CodingSystems.ReimbursementDecision.Granted && x.ApprovedDate.HasValue).Must(x => x.HasValue && x.Value <= clock.Now).WithMessage(I18N.S31ValidationErrorApprovedDate);
        }

        void RefHjemmelCallback()
        {
            // A null RefHjemmel gives an empty text instead of calling MinimizeRefusjonsHjemmel.
            RefusjonsHjemmelText = RefHjemmel != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(RefHjemmel) : string.Empty;
        }

        /// <summary>
        /// Loads every field from an existing application. Reply fields come only from its most
        /// recent reply and stay unset when there is none.
        /// </summary>
        public void InitializeForExisting(HelfoApplication helfoApplication, HelfoApplicationsViewer helfoViewer, string medicineName)
        {
            Application = helfoApplication;
            ApplicationInfo applicationInfo = helfoApplication.ApplicationInfo;
            BrandNameId = applicationInfo.BrandNameId;
            FreeTextMedicationId = applicationInfo.FreeTextMedicationId;
            PreparationId = applicationInfo.PreparationId;
            MedicationName = medicineName;
            RefHjemmel = applicationInfo.RefHjemmel;
            HelfoViewer = helfoViewer;
            ProductGroupId = applicationInfo.ProductGroupId;
            ApplicationSentDate = applicationInfo.Sent;
            ApplicantName = applicationInfo.ApplicantName;
            Reply reply = helfoApplication.GetMostRecentReply();
            if (reply != null)
            {
                // Valid-until is taken only from a Granted reply and is null for any other answer.
                ValidUntilDate = reply.Answer == FM.Common.DataModel.CodingSystems.ReimbursementDecision.Granted ? reply.ValidUntil : null;
                SelectedAnswer = reply.Answer;
                ApprovedDate = reply.DecisionDate;
                ReplyComment = reply.Justification;
            }
            // For an existing application, both the sent date and the applicant name are always
            // editable.
            IsEnabledApplicationSentDate = true;
            IsReadOnlyApplicantName = !IsEnabledApplicationSentDate;
        }

        /// <summary>
        /// Always starts a blank application with the sent date and applicant name editable.
        /// </summary>
        public void InitializeForLib()
        {
            InitializeApplication(null);
        }

        /// <summary>
        /// Requires HelfoViewer, ProductGroupId and RefHjemmel to be set first. It reuses a manual
        /// application without an answer that the viewer finds for that product group and
        /// RefHjemmel, if any.
        /// </summary>
        public void InitializeForNib()
        {
            HelfoApplication existingHelfoApplicationWithNoReply = HelfoViewer.GetExistingManualApplicationWithoutAnswerForNib(ProductGroupId, refhjemmel);
            InitializeApplication(existingHelfoApplicationWithNoReply);
        }

        private void InitializeApplication(HelfoApplication existingHelfoApplicationWithNoReply)
        {
            // The sent date stays editable unless the reused application already has a Sent date.
            // In that case the applicant name also becomes read-only.
            IsEnabledApplicationSentDate = existingHelfoApplicationWithNoReply != null ? !existingHelfoApplicationWithNoReply.ApplicationInfo.Sent.HasValue : true;
            IsReadOnlyApplicantName = !IsEnabledApplicationSentDate;
            if (existingHelfoApplicationWithNoReply != null)
            {
                Application = existingHelfoApplicationWithNoReply;
                // The form takes the reused application's sent date and applicant name in place of
                // its defaults.
                ApplicationSentDate = Application.ApplicationInfo.Sent;
                ApplicantName = Application.ApplicationInfo.ApplicantName;
            }
            else
            {
                // Without a reusable application, a new one with empty ApplicationInfo is edited.
                Application = new HelfoApplication { ApplicationInfo = new ApplicationInfo() };
            }
        }

        public void Save()
        {
            // The popup is hidden rather than closed so the failure callback can show it again
            // with the entered values.
            navigator.Hide(this);
            Application.ApplicationInfo.ApplicantName = ApplicantName;
            Application.ApplicationInfo.ProductGroupId = ProductGroupId;
            Application.ApplicationInfo.RefHjemmel = RefHjemmel;
            // The requesting doctor is always the context's current user, not a value from the
            // form.
            Application.ApplicationInfo.RequestingDoctorHprId = Context.User.HprId;
            Application.ApplicationInfo.Sent = ApplicationSentDate;
            Application.ApplicationInfo.IsManualApplication = true;
            Application.ApplicationInfo.BrandNameId = BrandNameId;
            Application.ApplicationInfo.FreeTextMedicationId = FreeTextMedicationId;
            Application.ApplicationInfo.PreparationId = PreparationId;
            // When an answer is chosen, the reply list is replaced by this single reply. Without
            // an answer, any existing replies are left as they are.
            if (SelectedAnswer != null)
            {
                Application.Reply = new List<Reply>
                                        {
                                            new Reply()
                                                {
                                                    // Valid-until is kept only for a Granted answer and
                                                    // when it is not DateTime.MinValue; otherwise it is
                                                    // stored as null.
                                                    ValidUntil = ValidUntilDate != DateTime.MinValue && SelectedAnswer == FM.Common.DataModel.CodingSystems.ReimbursementDecision.Granted ? ValidUntilDate : null,
                                                    Answer = SelectedAnswer,
                                                    DecisionDate = ApprovedDate,
                                                    Justification = ReplyComment,
                                                }
                                        };
            }
            // Registration is asynchronous, and the outcome arrives in
            // RegisterManualHelfoApplicationCallback.
            applicationService.RegisterManualHelfoApplication(Context.Patient.Id, Application, RegisterManualHelfoApplicationCallback);
        }

        void RegisterManualHelfoApplicationCallback(IResult<System.Collections.Generic.IEnumerable<FM.Common.DataModel.HelfoApplication>> result)
        {
            if (result.Successful)
            {
                // On success, the patient's application list is replaced with the list the service
                // returned. Context.Patient is then reassigned to itself, so its setter runs again
                // with the updated list.
                Context.Patient.HelfoApplication = new List<FM.Common.DataModel.HelfoApplication>(result.Value);
                Context.Patient = Context.Patient;
                // ApplicationSent lets the opener tell a completed registration from a cancel.
                ApplicationSent = true;
                navigator.Close(this);
            }
            else
            {
                // On failure, the hidden popup is shown again unchanged so the user can retry or
                // cancel.
                navigator.Show(this);
            }
        }

        public void Cancel()
        {
            navigator.Close(this);
        }

        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            // Context changes are always rejected while this popup exists.
            return CanContextChangeResponse.Reject;
        }

        void UpdateButtonStatus()
        {
            // Saving needs a non-blank applicant name and a sent date that is not
            // DateTime.MinValue, though null is allowed. With a Granted answer, the approved date
            // must also be empty or not later than now. For example, Granted with an approved date
            // tomorrow disables Save.
            CanSave = !string.IsNullOrWhiteSpace(ApplicationSentDate == null ? ApplicantName : ApplicantName) && ApplicationSentDate != DateTime.MinValue &&
                (SelectedAnswer != FM.Common.DataModel.CodingSystems.ReimbursementDecision.Granted || ApprovedDate == null || ApprovedDate.Value <= clock.Now);
        }
    }
}
