/*
 * Popup for recording a medication review of one patient. Initialize, called after PatientId is
 * set, resets the form, defaults the next review date, fetches the multidose M251 message and
 * renders it as HTML, and lists every preliminary confirmation source unchecked. Each change of
 * NextReviewDate re-runs Validate, which decides CanSaveReview. SaveReview packs the form into
 * Review and closes the popup, leaving the result on Review for the caller, while Cancel closes
 * without setting it.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.ViewModel.HelperClasses.S74;
using FM.Common.DataModel;
using FM.Common.Framework;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS98)]
    public class S98MedicationReviewViewModel : ContextAwareViewModelBase<S98MedicationReviewViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Private variables

        private readonly IViewNavigator navigator;
        private readonly IClock clock;
        private readonly IMessageRequestService messageRequestService;
        private readonly IMultidoseToHtmlTransformer multidoseToHtmlTransformer;

        /// <summary>
        /// Multidose message fetched in Initialize, kept so SaveReview can store its XML in the
        /// review.
        /// </summary>
        private FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead m251Message;

        private bool tariff2idIsChecked;
        private ObservableCollection<VibConfirmationSourceViewer> sources;
        private string comment;
        private DateTime? nextReviewDate;
        private MedicationReview review;
        private string html;
        private Visibility webbrowservisibility;
        private bool canSaveReview;

        #endregion

        #region Properties binded in xaml

        public string Title
        {
            get { return I18N.S98Title; }
        }

        /// <summary>
        /// Must be set before Initialize, which uses it to request the patient's M251 message; it
        /// is also copied into the saved review.
        /// </summary>
        public Guid PatientId { get; set; }

        #endregion

        #region Constructor

        public S98MedicationReviewViewModel(IViewNavigator navigator,
                                            IClock clock,
                                            IMessageRequestService messageRequestService,
                                            IMultidoseToHtmlTransformer multidoseToHtmlTransformer)
        {
            this.navigator = navigator;
            this.clock = clock;
            this.messageRequestService = messageRequestService;
            this.multidoseToHtmlTransformer = multidoseToHtmlTransformer;

            // Validation and CanSaveReview are recomputed on every NextReviewDate change.
            CallbackFor(x => x.NextReviewDate).Is(Validate);
        }

        #endregion

        #region Public functions
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            Tariff2IdIsChecked = false;
            // Defaults to the same day one year ahead, and this assignment already triggers
            // Validate through the NextReviewDate callback.
            NextReviewDate = clock.Today.AddYears(1);
            // The multidose message may be null; Html is then null too, and SaveReview then
            // stores no M251 document.
            m251Message = messageRequestService.RequestM251ForMedicationReview(PatientId);
            Html = m251Message != null ? multidoseToHtmlTransformer.MultidoseMessageForMedicationReviewToXhtml(m251Message) : null;

            Sources = new ObservableCollection<VibConfirmationSourceViewer>();

            // One viewer per code of the source type, holding its display name and value, all
            // unchecked.
            foreach (CodedString source in CodingSystems.VibPreliminaryConfirmationSourceType.All)
            {
                var viewer = new VibConfirmationSourceViewer { IsChecked = false, Name = source.DN, SourceValue = source.V };
                Sources.Add(viewer);
            }
        }

        /// <summary>
        /// CanSaveReview is true only for a date that is set and not before today: yesterday gives
        /// false, today gives true. A null date gives false, because the lifted &gt;= comparison
        /// with null is false.
        /// </summary>
        private void Validate()
        {
            RuleFor(x => x.NextReviewDate)
                .Must(x => x >= clock.Today)
                .WithMessage(I18N.S98NextReviewDateNotValid);

            RuleFor(x => x.NextReviewDate)
                .Must(x => x.HasValue)
                .WithMessage(I18N.S98NextReviewDateRequired);

            CanSaveReview = NextReviewDate >= clock.Today && nextReviewDate.HasValue;

        }


        #endregion

        #region Commands

        public void Cancel()
        {
            navigator.Close(this);
        }

        public void SaveReview()
        {
            // The comment is trimmed, with null stored as empty. Only checked sources become
            // MedicationInfoSource entries. The review date is the current clock time, and a null
            // next review date falls back to its default value.
            Review = new MedicationReview
            {
                Comment = Comment != null ? Comment.Trim() : string.Empty,
                NextReviewDate = NextReviewDate.GetValueOrDefault(),
                ReviewDate = clock.Now,
                Tariff2Id = Tariff2IdIsChecked,
                PatientId = PatientId,
                UserId = Context.User.Id,
                M251Document = m251Message != null ? m251Message.ToString() : null,
                MedicationInfoSources = Sources.Where(source => source.IsChecked).Select(source => new MedicationInfoSource { InformationSource = source.SourceValue }).ToList()
            };

            navigator.Close(this);
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Rejects every context change request while the popup is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }

        #endregion

        #region Properties callable from xaml

        public bool Tariff2IdIsChecked
        {
            get { return tariff2idIsChecked; }
            set
            {
                tariff2idIsChecked = value;
                RaisePropertyChanged("Tariff2IdIsChecked");
            }
        }

        public ObservableCollection<VibConfirmationSourceViewer> Sources
        {
            get { return sources; }
            set
            {
                sources = value;
                RaisePropertyChanged("Sources");
            }
        }

        public string Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                RaisePropertyChanged("Comment");
            }
        }

        public DateTime? NextReviewDate
        {
            get { return nextReviewDate; }
            set
            {
                nextReviewDate = value;
                RaisePropertyChanged("NextReviewDate");
            }
        }

        public MedicationReview Review
        {
            get { return review; }
            set
            {
                review = value;
                RaisePropertyChanged("Review");
            }
        }

        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                RaisePropertyChanged("Html");
            }
        }

        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set { webbrowservisibility = value; RaisePropertyChanged("WebBrowserVisibility"); }
        }

        public bool CanSaveReview
        {
            get { return canSaveReview; }
            set { canSaveReview = value; RaisePropertyChanged("CanSaveReview"); }
        }

        #endregion
    }
}
