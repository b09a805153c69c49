/*
 * Backs the popup that compares a draft with a prescription. The presenter fills the flags, editor
 * name, comment and property pairs. From these, the callbacks registered in the constructor derive
 * the main heading and a rank-ordered ComparisonData list. Each of the four public reply methods
 * records a ComparisonReply and then closes this instance through the navigator, and the presenter
 * reads that Reply to learn the outcome.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Client.ViewModel;
namespace VALMEBEX.Client.ViewModel
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;

    using VALMEBEX.Client.Framework;
    using VALMEBEX.Client.View.Presenters;
    using VALMEBEX.Common.ClientServerApi;

    [HelpContext(188)]
    public class S88CompareDraftToPrescriptionViewModel : ContextAwareViewModelBase<S88CompareDraftToPrescriptionViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Used only to close this same instance once a reply is chosen.
        /// </summary>
        private readonly IViewNavigator navigator;

        private string title;

        private string mainheading;

        private string lastchangedby;

        private PrescriptionPropertyPairs propertypairs;

        private ObservableCollection<RankedPairComparison> comparisondata;

        private bool canreject;

        private bool canaccept;

        private bool canchange;

        private string libcomment;

        private Visibility libcommentvisibility;

        public S88CompareDraftToPrescriptionViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            // Title is fixed at construction. The heading depends on the editor, so it is set
            // through the callback below.
            this.Title = I18N.S88Title;

            // Registers the heading update against LastChangedBy, so MainHeading is formatted from
            // the editor's name instead of being set directly by callers.
            this.CallbackFor(x => x.LastChangedBy)
                .Is(() => this.MainHeading = I18N.S88MainHeading(this.LastChangedBy));

            // Registers InitializePairs against PropertyPairs, so the displayed list is derived
            // from the pairs object.
            this.CallbackFor(x => x.PropertyPairs)
                .Is(this.InitializePairs);
        }

        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
                this.RaisePropertyChanged("Title");
            }
        }

        public string MainHeading
        {
            get
            {
                return this.mainheading;
            }

            set
            {
                this.mainheading = value;
                this.RaisePropertyChanged("MainHeading");
            }
        }

        public string LastChangedBy
        {
            get
            {
                return this.lastchangedby;
            }

            set
            {
                this.lastchangedby = value;
                this.RaisePropertyChanged("LastChangedBy");
            }
        }

        public PrescriptionPropertyPairs PropertyPairs
        {
            get
            {
                return this.propertypairs;
            }

            set
            {
                this.propertypairs = value;
                this.RaisePropertyChanged("PropertyPairs");
            }
        }

        /// <summary>
        /// The bound list actually shown. InitializePairs replaces it as a whole rather than
        /// editing it in place.
        /// </summary>
        public ObservableCollection<RankedPairComparison> ComparisonData
        {
            get
            {
                return this.comparisondata;
            }

            set
            {
                this.comparisondata = value;
                this.RaisePropertyChanged("ComparisonData");
            }
        }

        /// <summary>
        /// Set by the presenter from its canReject argument. Reject, Accept and AcceptWithChange do
        /// not check these flags themselves.
        /// </summary>
        public bool CanReject
        {
            get
            {
                return this.canreject;
            }

            set
            {
                this.canreject = value;
                this.RaisePropertyChanged("CanReject");
            }
        }

        public bool CanAccept
        {
            get
            {
                return this.canaccept;
            }

            set
            {
                this.canaccept = value;
                this.RaisePropertyChanged("CanAccept");
            }
        }

        public bool CanChange
        {
            get
            {
                return this.canchange;
            }

            set
            {
                this.canchange = value;
                this.RaisePropertyChanged("CanChange");
            }
        }

        public string LibComment
        {
            get
            {
                return this.libcomment;
            }

            set
            {
                this.libcomment = value;
                this.RaisePropertyChanged("LibComment");
            }
        }

        /// <summary>
        /// The presenter derives this from the comment text. The two values are set separately and
        /// are not kept in step here.
        /// </summary>
        public Visibility LibCommentVisibility
        {
            get
            {
                return this.libcommentvisibility;
            }

            set
            {
                this.libcommentvisibility = value;
                this.RaisePropertyChanged("LibCommentVisibility");
            }
        }

        /// <summary>
        /// Only the reply methods below write this. Until one runs, it holds
        /// default(ComparisonReply), which is Accepted, the first enum member.
        /// </summary>
        public ComparisonReply Reply { get; private set; }

        /// <summary>
        /// Rebuilds ComparisonData from the relevant pairs sorted by ascending Rank. OrderBy is
        /// stable, so pairs with equal rank keep their source order, e.g. ranks 3, 1, 1 become 1,
        /// 1, 3 with the two 1s in their original sequence.
        /// </summary>
        private void InitializePairs()
        {
            // With no pairs object or a null Pairs list, the previous ComparisonData is left as it
            // was.
            if (this.PropertyPairs?.Pairs != null)
            {
                this.ComparisonData = new ObservableCollection<RankedPairComparison>(this.PropertyPairs.RelevantPairs.OrderBy(p => p.Rank));
            }
        }

        /// <summary>
        /// Each reply method sets Reply before Close, so the value is already in place when the
        /// navigator closes the view and the presenter reads it.
        /// </summary>
        public void Accept()
        {
            this.Reply = ComparisonReply.Accepted;
            this.Close();
        }

        public void AcceptWithChange()
        {
            this.Reply = ComparisonReply.AcceptedWithChange;
            this.Close();
        }

        public void Reject()
        {
            this.Reply = ComparisonReply.Rejected;
            this.Close();
        }

        /// <summary>
        /// Explicitly records Cancelled, the same value the presenter assumes before any reply
        /// arrives.
        /// </summary>
        public void Cancel()
        {
            this.Reply = ComparisonReply.Cancelled;
            this.Close();
        }

        /// <summary>
        /// Passes this instance so the navigator closes exactly this popup.
        /// </summary>
        private void Close()
        {
            this.navigator.Close<S88CompareDraftToPrescriptionViewModel>(this);
        }
    }
}
