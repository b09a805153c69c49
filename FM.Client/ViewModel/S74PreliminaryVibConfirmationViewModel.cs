/*
 * Lets a user pick the sources of a preliminary VIB confirmation in a popup, then builds a new
 * VibConfirmation from that choice and the current context. Initialize reads ConfirmationType,
 * HasRF, ReadOnlyMode and Confirmation, so these must be set before it is called. From them it
 * sets the title, builds one checkable entry per coded source type and fills text and checks from
 * an existing confirmation. Checking the "Other" source makes OtherInformation mandatory, and a
 * validation rule and callbacks then clear CanConfirmPreliminaryAdmission while that text is
 * empty. ConfirmPreliminaryAdmission stores the result in PreliminaryConfirmation and closes the
 * popup through the navigator, and every context change is rejected.
 */
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.S74;
using FM.Client.Framework;
using System.Linq;
using System.Collections.ObjectModel;
using FM.Common.Framework;
using System;
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS74)]
    public class S74PreliminaryVibConfirmationViewModel :
        ContextAwareViewModelBase<S74PreliminaryVibConfirmationViewModel>,
        IPopupViewModel,
        IContextChangeParticipant
		
    {
        string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        FM.Common.DataModel.VibConfirmation preliminaryConfirmation;
        public FM.Common.DataModel.VibConfirmation PreliminaryConfirmation
        {
            get { return preliminaryConfirmation; }
            set
            {
                preliminaryConfirmation = value;
                RaisePropertyChanged("PreliminaryConfirmation");
            }
        }

        
        /// <summary>
        /// Read only while Initialize seeds the RF entry, so changing it after Initialize does not
        /// touch Sources.
        /// </summary>
        private bool hasRF;
        public bool HasRF
        {
            get
            {
                return hasRF;
            }
            set
            {
                hasRF = value;
                RaisePropertyChanged("HasRF");
            }
        }

        /// <summary>
        /// Replaced on each Initialize call, and each entry is subscribed to sourcePropertyChanged.
        /// </summary>
        private ObservableCollection<VibConfirmationSourceViewer> sources;

        public ObservableCollection<VibConfirmationSourceViewer> Sources
        {
            get { return sources; }
            set { sources = value;
                RaisePropertyChanged("Sources");
            }
        }

        String otherInformation;

        public String OtherInformation
        {
            get { return otherInformation; }
            set
            {
                otherInformation = value;
                RaisePropertyChanged("OtherInformation");
            }
        }

        String comment;

        public String Comment
        {
            get { return comment; }
            set
            {
                comment = value;
                RaisePropertyChanged("Comment");
            }
        }

        /// <summary>
        /// Written only by sourcePropertyChanged, and it drives both the validation rule and
        /// UpdateButtonStatus.
        /// </summary>
        bool otherInformationMandatory;

        public bool OtherInformationMandatory
        {
            get { return otherInformationMandatory; }
            set
            {
                otherInformationMandatory = value;
                RaisePropertyChanged("OtherInformationMandatory");
            }
        }

        bool canConfirmPreliminaryAdmission;

        public bool CanConfirmPreliminaryAdmission
        {
            get { return canConfirmPreliminaryAdmission; }
            set
            {
                canConfirmPreliminaryAdmission = value;
                RaisePropertyChanged("CanConfirmPreliminaryAdmission");
            }
        }

        /// <summary>
        /// Must be set before Initialize, which uses it to collapse empty other-information and
        /// comment fields.
        /// </summary>
        bool readOnlyMode;

        public bool ReadOnlyMode
        {
            get { return readOnlyMode; }
            set
            {
                readOnlyMode = value;
                RaisePropertyChanged("ReadOnlyMode");
            }
        }

        /// <summary>
        /// Holds the enum default Visible until Initialize collapses it.
        /// </summary>
        Visibility otherInformationVisibility;

        public Visibility OtherInformationVisibility
        {
            get { return otherInformationVisibility; }
            set
            {
                otherInformationVisibility = value;
                RaisePropertyChanged("OtherInformationVisibility");
            }
        }

        Visibility commentsVisibility;

        public Visibility CommentsVisibility
        {
            get { return commentsVisibility; }
            set
            {
                commentsVisibility = value;
                RaisePropertyChanged("CommentsVisibility");
            }
        }

        private readonly IViewNavigator navigator;
        private readonly IClock clock;

        public S74PreliminaryVibConfirmationViewModel(IViewNavigator navigator, IClock clock)
        {
            this.navigator = navigator;
            this.clock = clock;
            // Starts true because no source is checked yet, so other information is not required.
            CanConfirmPreliminaryAdmission = true;
            // The rule applies only while OtherInformationMandatory is true, and DependsOn makes a
            // change of that flag re-validate OtherInformation.
            RuleFor(x => x.OtherInformation).DependsOn(x => x.OtherInformationMandatory).When(x => x.OtherInformationMandatory).MustNotBeEmpty().WithMessage(I18N.S74OtherInformationMandatory, false);
            // Both inputs of the button condition get a callback, so toggling "Other" and editing
            // the text each recompute it.
            CallbackFor(x => x.OtherInformationMandatory).Is(UpdateButtonStatus);
            CallbackFor(x => x.OtherInformation).Is(UpdateButtonStatus);
        }

        /// <summary>
        /// With "Other" checked and OtherInformation null or "", this yields false. A single space
        /// counts as filled here and yields true.
        /// </summary>
        private void UpdateButtonStatus()
        {
            if (OtherInformationMandatory && String.IsNullOrEmpty(OtherInformation))
            {
                CanConfirmPreliminaryAdmission = false;
            }
            else
            {
                CanConfirmPreliminaryAdmission = true;
            }
        }

        /// <summary>
        /// An existing confirmation to show. When it is null, the text fields keep their current
        /// values and only the RF entry can start checked.
        /// </summary>
        public VibConfirmation Confirmation { get; set; }
        public VibConfirmation.VibConfirmationType ConfirmationType { get; set; }
        public void Initialize()
        {
            // set title for preliminary VIB confirmation
            switch (this.ConfirmationType)
            {
                case VibConfirmation.VibConfirmationType.ADMISSION_TRANSFER:
                    Title = I18N.S74Title;
                    break;
                case VibConfirmation.VibConfirmationType.ADMISSION:
                    Title = I18N.S74TitleAdmission;
                    break;
                case VibConfirmation.VibConfirmationType.ADMISSION_OTHER:
                    Title = I18N.S74TitleAdmissionOther;
                    break;
                // Other confirmation types leave Title as it was.
                default:
                    break;
            }

            // map all sources - fill list
            this.Sources = new ObservableCollection<VibConfirmationSourceViewer>();
            // The handler is attached after the initializer, so the initial IsChecked values do
            // not reach sourcePropertyChanged. Later changes to IsChecked, including those made
            // below from stored sources, can.
            foreach (CodedString cs in CodingSystems.VibPreliminaryConfirmationSourceType.All)
            {
                var sourceViewer = new VibConfirmationSourceViewer()
                {
                    IsChecked = (cs.V == CodingSystems.VibPreliminaryConfirmationSourceType.Rf.V) ? this.HasRF : false,
                    Name = cs.DN,
                    SourceValue = cs.V
                };
                sourceViewer.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(sourcePropertyChanged);
                this.Sources.Add(sourceViewer);
               
            }
           
              // if we are in "Preliminary" view, comments are invisble
            if (this.ConfirmationType != VibConfirmation.VibConfirmationType.ADMISSION_TRANSFER)
            {
                // Comments show only for ADMISSION_TRANSFER. For other types they are collapsed
                // even when a comment exists.
                CommentsVisibility = Visibility.Collapsed;
            }

            if (Confirmation != null)
            {
             
                 OtherInformation = Confirmation.OtherInformation;
                 // Uses IsNullOrWhiteSpace, so whitespace-only text is also hidden in read-only
                 // mode.
                 if (ReadOnlyMode && String.IsNullOrWhiteSpace(OtherInformation))
                 {
                     // if in read-only mode, and other info is empty - do not show it
                     OtherInformationVisibility = Visibility.Collapsed;
                 }

                 Comment = Confirmation.Comment;
                 if (ReadOnlyMode && String.IsNullOrWhiteSpace(Comment))
                 {
                     // if in read-only mode, and comment is empty - do not show it
                     CommentsVisibility = Visibility.Collapsed;
                 }

                 // check corresponding source types, if confirmation already has sources
                 if (Confirmation.Sources != null && Confirmation.Sources.Any())
                 {
                     // Copied to a List so that List.Exists can be used for each entry below.
                     var sources = Confirmation.Sources.ToList();
                     // for read-only mode do not check "rf" - If 'RF' also checked, it would be shown as admission source in read-only mode
                     foreach (var checkSource in Sources.Where(x => x.SourceValue != CodingSystems.VibPreliminaryConfirmationSourceType.Rf.V))
                     {
                         // RF keeps the state taken from HasRF and is not taken from the stored
                         // sources; read-only mode sets no HasRF, so RF stays unchecked there.
                         checkSource.IsChecked = sources.Exists(x => x.Source == checkSource.SourceValue);
                     }
                 }
             }
           
        }

        /// <summary>
        /// Recomputes the mandatory flag from all entries rather than from the sender alone, so
        /// unchecking another source cannot clear it while "Other" stays checked.
        /// </summary>
        void sourcePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked" && Sources != null)
            {
                // For example, with RF and Other checked the flag becomes true, and after Other is
                // unchecked it becomes false even though RF remains checked.
                if (Sources.ToList().Exists(i => i.SourceValue == CodingSystems.VibPreliminaryConfirmationSourceType.Other.V && i.IsChecked))
                {
                    OtherInformationMandatory = true;
                }
                else
                {
                    OtherInformationMandatory = false;
                }
            }
        }

        public void ConfirmPreliminaryAdmission()
        {
            // New confirmation and source ids are passed as Guid.Empty. The admission time falls
            // back in order to Context.AdmissionDateTime, the admission VIB confirmation's
            // timestamp, and then the current clock time. Only checked entries become sources.
            PreliminaryConfirmation = new VibConfirmation(Guid.Empty, ConfirmationType,
                                            Context.User.Id, Context.User.FullName, Context.Patient.Id, clock.Now,
                                            (Context.AdmissionDateTime ?? Context.AdmissionVibConfirmation?.ConfirmationTimestamp ?? clock.Now),
                                            Context.ResponsibleWard, Sources.Where(source => source.IsChecked).Select(source => new VibConfirmationSource(Guid.Empty, source.SourceValue)).ToList(),
                                            comment: Comment , otherInformation: OtherInformation);
            // PreliminaryConfirmation is assigned before the popup closes. Close and Cancel close
            // it without touching that property.
            navigator.Close(this);
        }

        public void Close()
        {
            navigator.Close(this);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// Returns Reject for every reason, so the context cannot change while this popup is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }
    }
}
