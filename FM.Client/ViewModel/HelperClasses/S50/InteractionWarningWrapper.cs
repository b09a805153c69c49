namespace FM.Client.ViewModel.HelperClasses.S50
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;

    using FM.Client.ViewModel.HelperClasses.Common;
    using FM.Common.DataModel.Warnings;
    using FM.Common.Framework.I18N;
    using FM.Common.Utilities;

    /// <summary>
    /// Wrapper class for interaction warning to be used in view.
    /// </summary>
    public class InteractionWarningWrapper : Warning, INotifyPropertyChanged
    {
        private readonly InteractionWarning interactionWarning;

        private readonly IStartWebBrowser browser;

        private IList<WebBrowserReferenceWrapper> webReference;

        private Action<InteractionWarningWrapper> handledAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionWarningWrapper"/> class.
        /// </summary>
        public InteractionWarningWrapper()
        {
            // The parameterless constructor gives only the id; a wrapper built this way has no
            // warning, and the members that read it will throw.
            this.Id = SequentialGuid.NewGuid();
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Gets the medication a display name.
        /// </summary>
        public string MedicationADisplayName
        {
            get
            {
                // The group name is added in parentheses only when it has text, so a blank group
                // adds nothing to the name.
                return $"{this.interactionWarning.MedicationA}{(string.IsNullOrWhiteSpace(this.interactionWarning.MedicationAGroupName) ? string.Empty : $" ({this.interactionWarning.MedicationAGroupName})")}";
            }
        }

        /// <summary>
        /// Gets the medication b display name.
        /// </summary>
        public string MedicationBDisplayName
        {
            get
            {
                return $"{this.interactionWarning.MedicationB}{(string.IsNullOrWhiteSpace(this.interactionWarning.MedicationBGroupName) ? string.Empty : $" ({this.interactionWarning.MedicationBGroupName})")}";
            }
        }

        /// <summary>
        /// Gets ClinicalConsequences.
        /// </summary>
        public string ClinicalConsequences
        {
            get
            {
                return this.interactionWarning.ClinicalConsequences;
            }
        }

        /// <summary>
        /// Gets SituationCriteria.
        /// </summary>
        public string SituationCriteria
        {
            get
            {
                return this.interactionWarning.SituationCriteria;
            }
        }

        /// <summary>
        /// Gets InteractionMechanism.
        /// </summary>
        public string InteractionMechanism
        {
            get
            {
                return this.interactionWarning.InteractionMechanism;
            }
        }

        /// <summary>
        /// Gets HandlingOptions.
        /// </summary>
        public string HandlingOptions
        {
            get
            {
                return this.interactionWarning.HandlingOptions;
            }
        }

        /// <summary>
        /// Gets Severity.
        /// </summary>
        public InteractionWarning.InteractionSeverity Severity
        {
            get
            {
                return this.interactionWarning.Severity;
            }
        }

        /// <summary>
        /// Gets SourceType.
        /// </summary>
        public string SourceType
        {
            get
            {
                return this.interactionWarning.SourceType;
            }
        }

        /// <summary>
        /// Gets InteractionReferences.
        /// </summary>
        public IList<WebBrowserReferenceWrapper> InteractionReferences
        {
            get
            {
                // The list is built once and cached; later changes to the warning's references are
                // not shown.
                return this.webReference ?? (this.webReference = this.ConvertInteractionReferences(this.interactionWarning.InteractionReferences));
            }
        }

        /// <summary>
        /// Gets a value indicating whether ClinicalConsequences is visible.
        /// </summary>
        public Visibility ClinicalConsequencesVisibility
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.ClinicalConsequences) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether SituationCriteria is visible.
        /// </summary>
        public Visibility SituationCriteriaVisibility
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.SituationCriteria) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether InteractionMechanism is visible.
        /// </summary>
        public Visibility InteractionMechanismVisibility
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.InteractionMechanism) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether InteractionHandling is visible.
        /// </summary>
        public Visibility InteractionHandlingVisibility
        {
            get
            {
                return string.IsNullOrWhiteSpace(this.HandlingOptions) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether InteractionSources is visible.
        /// </summary>
        public Visibility InteractionSourcesVisibility
        {
            get
            {
                // Reading this builds the reference list if it does not exist yet.
                return this.InteractionReferences.Any() ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the MarkedAsHandled checkbox is visible.
        /// </summary>
        public Visibility MarkedAsHandledVisibility
        {
            get
            {
                // The handled box is shown only when both medications belong to a real treatment,
                // meaning the id is neither null nor Guid.Empty, and the box is not hidden.
                return this.HideHandledCheckbox == false &&
                    this.interactionWarning.MedicationATreatmentId != null &&
                    this.interactionWarning.MedicationBTreatmentId != null &&
                    this.interactionWarning.MedicationATreatmentId != Guid.Empty &&
                    this.interactionWarning.MedicationBTreatmentId != Guid.Empty ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the handled checkbox should be hidden.
        /// </summary>
        public bool HideHandledCheckbox { get; set; }

        /// <summary>
        /// Gets a value indicating whether is a red interaction.
        /// </summary>
        public bool RedInteration
        {
            get
            {
                return this.interactionWarning.RedInteration;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is an orange interaction.
        /// </summary>
        public bool OrangeInteration
        {
            get
            {
                return this.interactionWarning.OrangeInteration;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is a green interaction.
        /// </summary>
        public bool GreenInteration
        {
            get
            {
                return this.interactionWarning.GreenInteration;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsMarkedAsHandled.
        /// </summary>
        public bool IsMarkedAsHandled
        {
            get
            {
                return this.interactionWarning.IsMarkedAsHandled;
            }

            set
            {
                // The flag is stored before the callback runs, so the callback sees the warning as
                // handled. Clearing the flag calls no callback.
                this.interactionWarning.IsMarkedAsHandled = value;
                if (value)
                {
                    // SetHandledAction must be called first, or marking the warning as handled
                    // throws.
                    this.handledAction(this);
                }

                this.NotifyPropertyChanged(nameof(this.IsMarkedAsHandled));
            }
        }

        /// <summary>
        /// Gets or sets InteractionAdditionalInfo.
        /// </summary>
        public string InteractionAdditionalInfo
        {
            get
            {
                return this.interactionWarning.AdditionalInformation;
            }

            set
            {
                this.interactionWarning.AdditionalInformation = value;
                this.NotifyPropertyChanged(nameof(this.InteractionAdditionalInfo));
            }
        }

        /// <summary>
        /// Gets or sets InteractionHandledBy.
        /// </summary>
        public string InteractionHandledBy
        {
            get
            {
                return this.interactionWarning.HandledBy;
            }

            set
            {
                this.interactionWarning.HandledBy = value;
                // The notice is for the combined text, not this property, because that text is
                // what the view shows.
                this.NotifyPropertyChanged(nameof(this.InteractionHandledUsernameAndTimestamp));
            }
        }

        /// <summary>
        /// Gets the formated InteractionHandledTimestamp.
        /// </summary>
        public string InteractionHandledTimestampFormated
        {
            get
            {
                // The null-conditional operator lets this return an empty string when there is no
                // warning, not only when there is no time stamp.
                return this.interactionWarning?.HandledTimeStamp == null
                    ? string.Empty
                    : I18NProperties.Instance.ShortDateTime(this.interactionWarning.HandledTimeStamp.Value);
            }
        }

        /// <summary>
        /// Gets or sets the InteractionHandledTimestamp.
        /// </summary>
        public DateTime? InteractionHandledTimestamp
        {
            get
            {
                return this.interactionWarning.HandledTimeStamp;
            }

            set
            {
                this.interactionWarning.HandledTimeStamp = value;
                this.NotifyPropertyChanged(nameof(this.InteractionHandledUsernameAndTimestamp));
            }
        }

        /// <summary>
        /// Gets InteractionHandledUsernameAndTimestamp.
        /// </summary>
        public string InteractionHandledUsernameAndTimestamp
        {
            get
            {
                // Both parts are needed; for example "(name - date)" is shown only when both a
                // handler and a time stamp are set, otherwise an empty string.
                if (!string.IsNullOrEmpty(this.InteractionHandledBy)
                    && !string.IsNullOrEmpty(this.InteractionHandledTimestampFormated))
                {
                    return $"({this.InteractionHandledBy} - {this.InteractionHandledTimestampFormated})";
                }

                return string.Empty;
            }
        }

        /// <inheritdoc />
        public override IList<Actions> AllowedActions
        {
            get
            {
                return this.interactionWarning.AllowedActions;
            }
        }

        /// <summary>
        /// Gets FestInteractionId.
        /// </summary>
        public string FestInteractionId
        {
            get
            {
                return this.interactionWarning.FestInteractionId;
            }
        }

        /// <summary>
        /// Gets TreatmentId medication a.
        /// </summary>
        public Guid? MedicationATreatmentId
        {
            get
            {
                return this.interactionWarning.MedicationATreatmentId;
            }
        }

        /// <summary>
        /// Gets TreatmentId medication b.
        /// </summary>
        public Guid? MedicationBTreatmentId
        {
            get
            {
                return this.interactionWarning.MedicationBTreatmentId;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionWarningWrapper"/> class.
        /// </summary>
        /// <param name="interactionWarning">
        /// The interaction warning.
        /// </param>
        /// <param name="browser">
        /// The browser.
        /// </param>
        public InteractionWarningWrapper(InteractionWarning interactionWarning, IStartWebBrowser browser)
            : this()
        {
            this.interactionWarning = interactionWarning;
            this.browser = browser;
            // The handled box is shown by default; callers hide it after construction.
            this.HideHandledCheckbox = false;
        }

        /// <summary>
        /// Sets the handled action.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        public void SetHandledAction(Action<InteractionWarningWrapper> action)
        {
            this.handledAction = action;
        }

        /// <summary>
        /// Event handler member of INotifyPropertyChanged interface.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies UI about property change.
        /// </summary>
        /// <param name="propertyName">Name of property.</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private IList<WebBrowserReferenceWrapper> ConvertInteractionReferences(IEnumerable<InteractionWarning.InteractionReference> interactionReferences)
        {
            var result = new List<WebBrowserReferenceWrapper>();
            // A null reference list throws here; an empty list gives an empty result, which hides
            // the sources section.
            foreach (var value in interactionReferences)
            {
                var wrapper = new WebBrowserReferenceWrapper(this.browser)
                {
                    Source = value.Source,
                    Url = value.Url
                };
                result.Add(wrapper);
            }

            return result;
        }
    }
}
