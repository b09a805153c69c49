using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.View.Presenters;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This dialog presents a comparison of the draft and prescription properties and asks the user to accept or reject the changes.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS81)]
    public class S81CompareDraftToPrescriptionViewModel : ContextAwareViewModelBase<S81CompareDraftToPrescriptionViewModel>, IPopupViewModel
    {
        private string title;
        private string mainheading;
        private string lastchangedby;
        private PrescriptionPropertyPairs propertypairs;
        private ObservableCollection<RankedPairComparison> comparisondata;
        private bool canreject;
        private bool canaccept;
        private bool canchange;
        private readonly IViewNavigator navigator;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(x => x.Title);
            }
        }

        public string MainHeading
        {
            get { return mainheading; }
            set
            {
                mainheading = value;
                RaisePropertyChanged(x => x.MainHeading);
            }
        }

        /// <summary>
        /// Get or set the text describing the user who last changed the draft.
        /// </summary>
        public string LastChangedBy
        {
            get { return lastchangedby; }
            set
            {
                lastchangedby = value;
                RaisePropertyChanged(x => x.LastChangedBy);
            }
        }

        /// <summary>
        /// Get or set the draft properties being compared.
        /// </summary>
        public PrescriptionPropertyPairs PropertyPairs
        {
            get { return propertypairs; }
            set
            {
                propertypairs = value;
                RaisePropertyChanged(x => x.PropertyPairs);
            }
        }

        /// <summary>
        /// Comparison results used as binding value.
        /// </summary>
        public ObservableCollection<RankedPairComparison> ComparisonData
        {
            get { return comparisondata; }
            set
            {
                comparisondata = value;
                RaisePropertyChanged(x => x.ComparisonData);
            }
        }

        /// <summary>
        /// Returns true if the user is allowed to reject changes to the draft.
        /// </summary>
        public bool CanReject
        {
            get { return canreject; }
            set
            {
                canreject = value;
                RaisePropertyChanged(x => x.CanReject);
            }
        }

        /// <summary>
        /// Returns true if the user can accept the update to Draft intact.
        /// </summary>
        public bool CanAccept
        {
            get { return canaccept; }
            set
            {
                canaccept = value;
                RaisePropertyChanged(x => x.CanAccept);
            }
        }

        /// <summary>
        /// Returns true if the user can accept the update to Draft but alter what is subsequently recorded in the Change Specification.
        /// </summary>
        public bool CanChange
        {
            get { return canchange; }
            set
            {
                canchange = value;
                RaisePropertyChanged(x => x.CanChange);
            }
        }

        /// <summary>
        /// Gets the response by the user to changes made to the draft.
        /// </summary>
        public ComparisonReply Reply { get; private set; }

        public S81CompareDraftToPrescriptionViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Title = I18N.S81Title;
            // The heading names the last editor, so it is rebuilt every time LastChangedBy
            // changes.
            CallbackFor(x => x.LastChangedBy).Is(() => MainHeading = I18N.S81MainHeading(LastChangedBy));
            // ComparisonData is rebuilt from PropertyPairs each time a new value is set.
            CallbackFor(x => x.PropertyPairs).Is(InitializePairs);
        }

        /// <summary>
        /// Orders the relevant pairs by Rank, lowest first. If PropertyPairs or its Pairs is null,
        /// the previous ComparisonData stays as it was.
        /// </summary>
        private void InitializePairs()
        {
            if (PropertyPairs != null && PropertyPairs.Pairs != null)
                ComparisonData = new ObservableCollection<RankedPairComparison>(PropertyPairs.RelevantPairs.OrderBy(p => p.Rank));
        }

        /// <summary>
        /// Each reply method records Reply before closing, so the caller can read Reply once the
        /// dialog has closed.
        /// </summary>
        public void Accept()
        {
            Reply = ComparisonReply.Accepted;
            Close();
        }

        public void AcceptWithChange()
        {
            Reply = ComparisonReply.AcceptedWithChange;
            Close();
        }

        public void Reject()
        {
            Reply = ComparisonReply.Rejected;
            Close();
        }

        /// <summary>
        /// Cancelled is a separate reply from Rejected, so the caller can tell a dismissed dialog
        /// from a refusal.
        /// </summary>
        public void Cancel()
        {
            Reply = ComparisonReply.Cancelled;
            Close();
        }

        private void Close()
        {
            navigator.Close(this);
        }
    }
}
