/*
 * Serves as the abstract base of view-model wrappers that let a WPF interaction-warning view bind
 * to, and validate, the handling of an interaction between two treatments. Most bound state lives
 * in the wrapped InteractionWarningBase: the handled flag, additional information, timestamp and
 * PLL origin are read from it and written back to it. UI-only flags sit in fields. Setters that
 * affect validation call the virtual CheckErrorConditions before raising PropertyChanged, so a
 * subclass recomputes its error flags before the view re-reads them. The commands drive approval,
 * editing and one-time loading of the handling history through IWarningService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;

namespace FM.Client.ViewModel.HelperClasses.S50
{
	/// <summary>
	/// Wrapper class supporting databinding validation for UserControl InteractionWarnings.xaml
	/// </summary>
	public abstract class BaseInteractionWarningWrapper : Warning, INotifyPropertyChanged, IWarningCanBeHandled
	{
		#region Fields

		/// <summary>
		/// The wrapped warning; most getters and setters forward to it, so it has to be non-null
		/// from construction on.
		/// </summary>
		public InteractionWarningBase Warning;
		public MedicationWarningActionTypeEnum WarningAction;
		public Action<InteractionWarningWrapper> handledAction;
		public bool IsDoctor;
		public bool AdditionalInfoIsAvailable;
		public bool AdditionalInfoIsRequired;
		public bool AdditionalInfoNeedsApproval;
		/// <summary>
		/// Snapshot of the handled flag taken at construction; later changes to IsMarkedAsHandled
		/// leave it as is, so the "previously handled" text keeps describing the stored state.
		/// </summary>
		private bool originallyMarkedAsHandled;
		private readonly IWarningService warningService;
		public bool markAsHandledIsRequired;
		public bool canMarkAsHandled;
		public bool canAddAdditionalInfo;
		public string additionalInfoCaption;
		bool showHandledWarning;
		bool showAdditionalInfoWarning;
		public Visibility acceptAdditionalInfoVisibility;
		public bool isAdditionalInfoApproved;
		public bool additionalInformationEdited;
		public bool canEditAdditionalInfo;
		public bool editingAdditionalInfo;
		public Visibility historyVisibility;
		public string handlingHistory;
		private List<HandledInteractionWarningHistory> warningHistory;
		#endregion

		#region Properties

		public abstract string MedicationADisplayName { get; }
		public abstract string MedicationBDisplayName { get; }
		public Guid Id { get; private set; }

		public override IList<Actions> AllowedActions => Warning.AllowedActions;

		/// <summary>
		/// Evaluates as (action is not CreatePrescription and both treatments have non-null,
		/// non-empty ids) or action is CreatePrescription. A new prescription is therefore always
		/// handleable. For any other action, e.g. a renewal where TreatmentB has no Id or
		/// Guid.Empty, it is false and the handled and additional-info controls collapse.
		/// </summary>
		public bool ValidForHandling => WarningAction != MedicationWarningActionTypeEnum.CreatePrescription && (Warning.TreatmentA?.Id.HasValue == true && Warning.TreatmentB?.Id.HasValue == true && Warning.TreatmentA.Id.Value != Guid.Empty && Warning.TreatmentB.Id.Value != Guid.Empty) || WarningAction == MedicationWarningActionTypeEnum.CreatePrescription;

		public string InteractionConfirmCommenttooltip => I18N.S50InteractionConfirmComment;
		public string InteractionEditCommentTooltip => I18N.S50InteractionEditComment;

		public Visibility ToggleHistoryVisibility => Warning.HasHistory ? Visibility.Visible : Visibility.Collapsed;

		public I18NProperties I18N => I18NProperties.Instance;

		#endregion

		#region Validation

		public abstract bool HasHandlingError { get; }
		public abstract bool HasAdditionalInfoError { get; }
		public abstract string HandledWarningMessage { get; }
		public abstract string AdditionalInfoWarningMessage { get; }
		public abstract bool HasError { get; }
		public abstract List<string> ErrorMessages { get; }
		#endregion

		/// <summary>
		/// Id falls back to a new sequential guid when the warning has none. The handled snapshot
		/// is taken before the IsMarkedAsHandled setter runs. That setter calls the virtual
		/// CheckErrorConditions, so a subclass override runs here, before the subclass constructor
		/// body.
		/// </summary>
		public BaseInteractionWarningWrapper(InteractionWarningBase warning, MedicationWarningActionTypeEnum warningAction, IContext context, ICheckUserRoles checkUserRoles, IWarningService warningService)
		{
			this.warningService = warningService;
			Id = warning.Id ?? SequentialGuid.NewGuid();
			IsDoctor = checkUserRoles.IsDoctor(context.User);
			originallyMarkedAsHandled = warning.IsMarkedAsHandled;
			Warning = warning;
			WarningAction = warningAction;
			IsMarkedAsHandled = warning.IsMarkedAsHandled;
			HistoryVisibility = Visibility.Collapsed;
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		public void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		public void SetHandledAction(Action<InteractionWarningWrapper> action)
		{
			handledAction = action;
		}

		/// <summary>
		/// Only a RenewWithChange on a warning that requires handling clears the handled flag, so
		/// the user has to handle it again; for every other action the stored flag is kept.
		/// MarkAsHandledIsRequired is read here, so it has to be set before this is called.
		/// </summary>
		public void PrepareWarning()
		{
			if (MarkAsHandledIsRequired && WarningAction == MedicationWarningActionTypeEnum.RenewWithChange)
			{
				IsMarkedAsHandled = false;
			}
		}

		public Visibility MarkedAsHandledVisibility => ValidForHandling ? Visibility.Visible : Visibility.Collapsed;
		public Visibility AdditionalInfoVisibility => ValidForHandling ? Visibility.Visible : Visibility.Collapsed;

		public bool FromPll
		{
			get { return Warning.FromPll; }
			set
			{
				Warning.FromPll = value;
				// NeedsPersisting is derived from FromPll, so its change is announced here instead
				// of FromPll's own.
				NotifyPropertyChanged(nameof(NeedsPersisting));
			}
		}

		/// <summary>
		/// A handling that came from the central list (PLL) is stored so that it is sent on.
		/// </summary>
		public bool NeedsPersisting => Warning.FromPll;

		public virtual void CheckErrorConditions() { }

		public bool IsMarkedAsHandled
		{
			get { return Warning.IsMarkedAsHandled; }
			set
			{
				// Written through to the wrapped warning; error flags are recomputed before the
				// view is told to re-read.
				Warning.IsMarkedAsHandled = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(IsMarkedAsHandled));
			}
		}

		/// <summary>
		/// Set if This warning requires handling and if the handle checkbox is available. (Based on Context)
		/// </summary>
		public bool MarkAsHandledIsRequired
		{
			get { return markAsHandledIsRequired; }
			set
			{
				markAsHandledIsRequired = value;
				NotifyPropertyChanged(nameof(MarkAsHandledIsRequired));
			}
		}

		public bool CanMarkAsHandled
		{
			get { return canMarkAsHandled; }
			set
			{
				canMarkAsHandled = value;
				NotifyPropertyChanged(nameof(CanMarkAsHandled));
			}
		}

		public bool CanAddAdditionalInfo
		{
			get { return canAddAdditionalInfo; }
			set
			{
				canAddAdditionalInfo = value;
				NotifyPropertyChanged(nameof(CanAddAdditionalInfo));
			}
		}

		public string AdditionalInfo
		{
			get { return Warning.AdditionalInformation; }
			set
			{
				Warning.AdditionalInformation = value;
				// Only text set while an edit is open (started by the Edit command) counts as
				// edited; setting it otherwise leaves AdditionalInformationEdited untouched.
				if (EditingAdditionalInfo)
				{
					AdditionalInformationEdited = true;
				}
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(AdditionalInfo));
			}
		}

		public string AdditionalInfoCaption
		{
			get { return additionalInfoCaption; }
			set
			{
				additionalInfoCaption = value;
				NotifyPropertyChanged(nameof(AdditionalInfoCaption));
			}
		}

		public bool ShowHandledWarning
		{
			get { return showHandledWarning; }
			set
			{
				showHandledWarning = value;
				NotifyPropertyChanged(nameof(ShowHandledWarning));
			}
		}

		public bool ShowAdditionalInfoWarning
		{
			get { return showAdditionalInfoWarning; }
			set
			{
				showAdditionalInfoWarning = value;
				NotifyPropertyChanged(nameof(ShowAdditionalInfoWarning));
			}
		}

		// Used in the "Handled by" box
		public string InteractionHandledBy => Warning.HandledByPractitioner?.ToString();

		public string InteractionHandledByOrg => Warning.HandledByOrganization?.ToString();

		public string InteractionHandledTimestampFormated => Warning?.HandledTimeStamp.HasValue == true ? I18NProperties.Instance.ShortDateTime(Warning.HandledTimeStamp.Value) : string.Empty;

		public DateTime? InteractionHandledTimestamp
		{
			get
			{
				return Warning.HandledTimeStamp;
			}
			set
			{
				Warning.HandledTimeStamp = value;
				// Only the composed "previously handled" text is announced; the formatted
				// timestamp property raises no change here.
				NotifyPropertyChanged(nameof(InteractionHandledUsernameAndTimestamp));
			}
		}

		public string InteractionHandledUsernameAndTimestamp
		{
			get
			{
				// Returns text only for a warning that was already handled at construction and has
				// both a handler and a formatted timestamp; otherwise null. A non-blank
				// organisation is passed as ", Org" (e.g. "Clinic A" gives ", Clinic A"), else an
				// empty string is passed.
				if (originallyMarkedAsHandled && 
					!string.IsNullOrEmpty(InteractionHandledBy) &&
					!string.IsNullOrEmpty(InteractionHandledTimestampFormated) )
				{
					return I18NProperties.Instance.S50InteractionRenewPreviousValue(
						InteractionHandledTimestampFormated, InteractionHandledBy,
						string.IsNullOrWhiteSpace(InteractionHandledByOrg) ? "" : string.Format(@", {0}", InteractionHandledByOrg));
				}
				return null;
			}
		}

		/// <summary>
		/// set if the warning type contains an ability to edit additional information.
		/// Used in InteractionWarningSingle.xaml
		/// </summary>
		public Visibility AcceptAdditionalInfoVisibility
		{
			get { return acceptAdditionalInfoVisibility; }
			set
			{
				acceptAdditionalInfoVisibility = value;
				NotifyPropertyChanged(nameof(AcceptAdditionalInfoVisibility));
			}
		}

		public bool IsAdditionalInfoApproved
		{
			get { return isAdditionalInfoApproved; }
			set
			{
				isAdditionalInfoApproved = value;
				CheckErrorConditions();
				// Raises IsMarkedAsHandled, the same name CanEditAdditionalInfo raises to fire the
				// view's triggers, after the error flags are recomputed.
				NotifyPropertyChanged(nameof(IsMarkedAsHandled));
			}
		}

		public bool AdditionalInformationEdited
		{
			get { return additionalInformationEdited; }
			set
			{
				additionalInformationEdited = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(AdditionalInformationEdited));
			}
		}

		/// <summary>
		/// Used in InteractionWarningSingle.xaml to indicate if the combined mark as handled and edit additional info checkbox is enabled.
		/// </summary>
		public bool CanEditAdditionalInfo
		{
			get { return canEditAdditionalInfo; }
			set
			{
				canEditAdditionalInfo = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(IsMarkedAsHandled));//Not the right property, but changing this enables triggers in InteractionWarningSingle.xaml
			}
		}

		/// <summary>
		/// Used in InteractionWarningSingle.xaml to indicate if additional information is being edited which makes the check box disappear, leaving the pen only.
		/// </summary>
		public bool EditingAdditionalInfo
		{
			get { return editingAdditionalInfo; }
			set
			{
				editingAdditionalInfo = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(EditingAdditionalInfo));
			}
		}

		/// <summary>
		/// changes to this gets propagated to parent wrapper so that it can react appropriately.
		/// </summary>
		public void NotifyHandledChanges()
		{
			NotifyPropertyChanged(nameof(IsMarkedAsHandled));
			NotifyPropertyChanged(nameof(AdditionalInfo));
			CheckErrorConditions();
		}

		public Visibility HistoryVisibility
		{
			get { return historyVisibility; }
			set
			{
				historyVisibility = value;
				NotifyPropertyChanged(nameof(HistoryVisibility));
			}
		}

		public string HandlingHistory
		{
			get { return handlingHistory; }
			set
			{
				handlingHistory = value;
				NotifyPropertyChanged(nameof(HandlingHistory));
			}
		}


		#region // Command declarations

		/// <summary>
		/// Each read of a command property builds a new Command. The approval flag is cleared
		/// before IsAdditionalInfoApproved is set, because that setter runs CheckErrorConditions,
		/// and an override reading the flag then sees it cleared.
		/// </summary>
		public ICommand Confirm => new Command(() =>
			{
				AdditionalInfoNeedsApproval = false;
				IsAdditionalInfoApproved = true;
			},
			true);

		public ICommand Edit => new Command(() =>
			{
				AdditionalInfoNeedsApproval = false;
				// Editing is switched on before CanEditAdditionalInfo is set, so the
				// CheckErrorConditions run by the last setter sees both approval cleared and the
				// edit open.
				EditingAdditionalInfo = true;
				CanEditAdditionalInfo = true;
			},
			true);

		public ICommand ToggleHistory => new Command(() =>
			{
				// warningHistory doubles as the "already loaded" marker.
				if (warningHistory == null)
				{
					// The history is loaded once, on the first toggle, and cached; later toggles
					// only switch visibility. If the service returns null, an empty history is
					// used.
					warningHistory = warningService.LoadHandledInteractionWarningHistory(Warning.TreatmentA, Warning.TreatmentB, Warning.FestInteractionId, Warning.Clone().GetType().Name, Warning.HandledTimeStamp)?.ToList() ?? new List<HandledInteractionWarningHistory>();
					// Each entry is the handler-and-timestamp line, a newline, then the comment;
					// entries are joined by a blank line, so every later entry starts with a
					// space.
					HandlingHistory = string.Join("\n\n ", warningHistory.Select(x => $"{x.InteractionHandledUsernameAndTimestamp}\n{x.AdditionalInformation}"));
				}				
				// Flips on every call, including the first, so the first click both loads and
				// shows the history.
				HistoryVisibility = HistoryVisibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
			},
			true);
		#endregion
	}
}
