/*
 * Wraps a cave warning for the same interaction-warning view, keeping the user's handling (handled
 * flag and additional information) in a HandledCave record instead of the warning itself. The
 * constructor resolves that record in one of three ways: it is passed in, reused from the
 * patient's head-of-chain cave item, or created new. It then derives permissions and requirements
 * from the context and the user role, and finally applies PrepareWarning. Validation-relevant
 * setters call CheckErrorConditions, which recomputes the requirement flags and visible warnings
 * before PropertyChanged fires. The commands drive approval, editing and one-time loading of
 * handling history through IWarningService.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Common.Framework.I18N;
using Command = FM.Client.ViewModel.HelperClasses.Common.Command;

namespace FM.Client.ViewModel.HelperClasses.S50
{
	/// <summary>
	/// Wrapper class supporting databinding validation for UserControl InteractionWarnings.xaml
	/// </summary>
	public class CaveWarningWrapper : Warning, INotifyPropertyChanged, IWarningCanBeHandled
	{
		#region Fields
		public CaveWarning Warning { get; set; }
		/// <summary>
		/// Holds the handled flag and comment; IsMarkedAsHandled and AdditionalInfo dereference it
		/// without a null check, so it has to be assigned before either is read.
		/// </summary>
		public HandledCave HandledCave { get; set; }
		public Guid Id;
		public bool ValidForHandling { get; set; }
		public MedicationWarningActionTypeEnum WarningAction;
		public bool AdditionalInfoIsAvailable;
		public bool AdditionalInfoNeedsApproval;
		private readonly IWarningService warningService;
		public bool canEditAdditionalInfo;
		public Visibility acceptAdditionalInfoVisibility;
		public CaveItemViewer caveItemViewer;
		public bool markAsHandledIsRequired;
		public bool canMarkAsHandled;
		public bool canAddAdditionalInfo;
		public bool additionalInformationEdited;
		public bool additionalInfoIsRequired;
		public string additionalInfoCaption;
		bool showHandledWarning;
		bool showAdditionalInfoWarning;
		public Visibility historyVisibility;
		public bool isAdditionalInfoApproved;
		public bool editingAdditionalInfo;
		public string handlingHistory;
		private List<HandledCave> warningHistory;
		#endregion

		#region Properties

		public string CaveConfirmCommentTooltip => I18NProperties.Instance.S50InteractionConfirmComment;
		public string CaveEditCommentTooltip => I18NProperties.Instance.S50InteractionEditComment;
		public string CaveWarningHistoryLabel => I18NProperties.Instance.S50InteractionHandlingHistoryCaption;

		public Visibility ToggleHistoryVisibility => HandledCave?.HasHistory == true ? Visibility.Visible : Visibility.Collapsed;
		#endregion

		#region Overridden Properties
		public override IList<Actions> AllowedActions => Warning.AllowedActions;
		#endregion

		public CaveWarningWrapper(CaveWarning warning, IContext context, ICheckUserRoles checkUserRoles, Guid treatmentId, Guid? externalId, MedicationWarningActionTypeEnum action, HandledCave handledCave, IWarningService warningService)
		{
			HistoryVisibility = Visibility.Collapsed;
			this.warningService = warningService;
			Id = SequentialGuid.NewGuid();
			HandledCave = handledCave;
			Warning = warning;
			WarningAction = action;
			// A read-only context is never handleable. Otherwise a new prescription always is, and
			// any other action only with a non-empty treatment id.
			ValidForHandling = !context.IsReadOnly && (action == MedicationWarningActionTypeEnum.CreatePrescription || treatmentId != Guid.Empty);
			// The PLL comment text is included in the caption only when the context is PLL
			// maintained; otherwise an empty string is passed.
			AdditionalInfoCaption = I18NProperties.Instance.S50CaveWarningAdditionalInfoCaption(context.IsPllMaintained ? I18NProperties.Instance.S50WarningCommentPll : "");
			// FirstOrDefault returns null when no info has a non-empty group id, and the group id
			// then falls back to Guid.Empty.
			var caveGroupId = Warning.WarningInfos.FirstOrDefault(y => y.FirstNamedCaveGroupId != Guid.Empty)?.FirstNamedCaveGroupId ?? Guid.Empty;
			// Finds the patient's cave entry that heads the chain for this group. When the group
			// id fell back to Guid.Empty, only an entry with an empty group id matches.
			var caveItem = context.Patient.CaveInfo.FirstOrDefault(x => x.CaveGroupId == caveGroupId && x.IsHeadOfCaveChain);
			if (HandledCave == null)
			{
				// An ImportWithNewHandling always starts from a fresh record. Any other action
				// first tries to reuse the handling stored on the cave item for this treatment,
				// matched by treatment id or external id.
				if (action != MedicationWarningActionTypeEnum.ImportWithNewHandling && caveItem?.HandledTreatments != null)
				{
					HandledCave = caveItem.HandledTreatments.FirstOrDefault(x => x.MedicationTreatmentInfo.RefersToTreatment(treatmentId, externalId));
				}

				if (HandledCave == null)
				{
					// Fallback record carrying no handling yet, tied to this treatment and cave
					// group.
					HandledCave = new HandledCave
					{
						MedicationTreatmentInfo = new TreatmentReferenceInfo(treatmentId),
						CaveGroupId = caveGroupId
					};
				}
			}
			// This block has to follow the HandledCave resolution. AdditionalInfoIsAvailable reads
			// IsMarkedAsHandled, and the CanEditAdditionalInfo setter runs CheckErrorConditions,
			// and both dereference HandledCave.
			var isDoctor = checkUserRoles.IsDoctor(context.User);
			CanMarkAsHandled = isDoctor;
			// Uses the stored handled flag, before PrepareWarning may clear it. A non-doctor can
			// add information only while the warning is not yet handled.
			AdditionalInfoIsAvailable = !context.IsReadOnly && (!IsMarkedAsHandled || isDoctor);
			MarkAsHandledIsRequired = IsHandlingRequired(context, checkUserRoles);
			// This value lasts only until the CanEditAdditionalInfo setter below runs
			// CheckErrorConditions, which recomputes AdditionalInfoIsRequired from the approval
			// and edit state.
			AdditionalInfoIsRequired = ValidForHandling && isDoctor;
			// Example: a doctor changing a treatment whose stored comment is "dose ok" needs
			// approval. The comment box then locks and the accept controls show until Confirm or
			// Edit is used. An empty or whitespace comment needs no approval.
			AdditionalInfoNeedsApproval = (WarningAction == MedicationWarningActionTypeEnum.Change || WarningAction == MedicationWarningActionTypeEnum.RenewWithChange) && AdditionalInfoIsAvailable && CanMarkAsHandled && !string.IsNullOrWhiteSpace(AdditionalInfo);
			CanEditAdditionalInfo = !AdditionalInfoNeedsApproval;
			AcceptAdditionalInfoVisibility = AdditionalInfoNeedsApproval ? Visibility.Visible : Visibility.Collapsed;
			if (caveItem != null)
			{
				// Built only when a matching cave item exists; otherwise CaveItemViewer stays
				// null.
				CaveItemViewer =
					new CaveItemViewer(null, null, null, caveItem, false, null, true, false, false, false, context.Patient.Id, null, true, null, null, null, null, null, null, context);
			}
			// Runs last because it reads MarkAsHandledIsRequired and WarningAction, both set
			// above.
			PrepareWarning();
		}

		public void PrepareWarning()
		{
			// A warning that requires handling starts unhandled on Renew or RenewWithChange, so it
			// must be handled again. Otherwise the flag comes from HandledCave, and a missing
			// record counts as unhandled.
			if (MarkAsHandledIsRequired && (WarningAction == MedicationWarningActionTypeEnum.RenewWithChange || WarningAction == MedicationWarningActionTypeEnum.Renew))
			{
				IsMarkedAsHandled = false;
			}
			else
			{
				IsMarkedAsHandled = HandledCave?.IsMarkedAsHandled == true;
			}
		}


		#region INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		public void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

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

		/// <summary>
		/// changes to this gets propagated to parent wrapper so that it can react appropriately.
		/// </summary>
		public void NotifyHandledChanges()
		{
			NotifyPropertyChanged(nameof(IsMarkedAsHandled));
			NotifyPropertyChanged(nameof(AdditionalInfo));
			CheckErrorConditions();
		}

		public CaveItemViewer CaveItemViewer
		{
			get { return caveItemViewer; }
			set
			{
				caveItemViewer = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(CaveItemViewer));
			}
		}

		public bool IsMarkedAsHandled
		{
			get { return HandledCave.IsMarkedAsHandled; }

			set
			{
				HandledCave.IsMarkedAsHandled = value;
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
			get
			{
				return HandledCave.AdditionalInformation;
			}
			set
			{
				HandledCave.AdditionalInformation = value;
				if (EditingAdditionalInfo)
				{
					AdditionalInformationEdited = true;
				}
				HandledCave.AdditionalInformation = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(AdditionalInfo));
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

		public bool AdditionalInfoIsRequired
		{
			get { return additionalInfoIsRequired; }
			set
			{
				additionalInfoIsRequired = value;
				NotifyPropertyChanged(nameof(AdditionalInfoIsRequired));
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

		//Used in the "Handled by" box
		public string CaveHandledUsernameAndTimestamp
		{
			get
			{
				// Unlike the interaction wrapper, this uses the current handled flag, so the text
				// disappears as soon as the box is unticked. A non-blank organisation name is
				// appended after a comma.
				return HandledCave?.IsMarkedAsHandled == true && HandledCave?.HandledByPractitioner != null && !string.IsNullOrEmpty(CaveHandledTimestampFormatted)
						? I18NProperties.Instance.S50InteractionRenewPreviousValue(CaveHandledTimestampFormatted, HandledCave.HandledByPractitioner.ToString(),string.IsNullOrWhiteSpace(HandledCave?.HandledByOrganization?.Name) ? "" : $@", {HandledCave.HandledByOrganization?.Name}")
						: null;
			}
		}
		public string CaveHandledTimestampFormatted => HandledCave?.HandledTimeStamp.HasValue == true ? I18NProperties.Instance.ShortDateTime(HandledCave.HandledTimeStamp.Value) : string.Empty;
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
		public Visibility MarkedAsHandledVisibility => ValidForHandling ? Visibility.Visible : Visibility.Collapsed;
		public Visibility AdditionalInfoVisibility => ValidForHandling ? Visibility.Visible : Visibility.Collapsed;

		public Visibility HistoryVisibility
		{
			get { return historyVisibility; }
			set
			{
				historyVisibility = value;
				NotifyPropertyChanged(nameof(HistoryVisibility));
			}
		}
		public bool IsAdditionalInfoApproved
		{
			get { return isAdditionalInfoApproved; }
			set
			{
				isAdditionalInfoApproved = value;
				CheckErrorConditions();
				NotifyPropertyChanged(nameof(IsMarkedAsHandled));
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

		public ICommand Confirm => new Command(() =>
			{
				// The approval flag is cleared first because the IsAdditionalInfoApproved setter
				// runs CheckErrorConditions, which reads it when recomputing
				// AdditionalInfoIsRequired.
				AdditionalInfoNeedsApproval = false;
				IsAdditionalInfoApproved = true;
			},
			true);

		public ICommand Edit => new Command(() =>
			{
				AdditionalInfoNeedsApproval = false;
				// With approval cleared and editing open, CheckErrorConditions makes additional
				// info required until AdditionalInfo is set during the edit. Setting
				// CanEditAdditionalInfo then enables the comment box through CanAddAdditionalInfo.
				EditingAdditionalInfo = true;
				CanEditAdditionalInfo = true;
			},
			true);

		public ICommand ToggleHistory => new Command(() =>
			{
				// Loads once, on the first toggle, for this record's treatment reference and cave
				// group, and keeps the result in warningHistory. Entries are formatted and joined
				// as in the interaction wrapper.
				if (warningHistory == null)
				{
					warningHistory = warningService.LoadHandledCaveWarningHistory(HandledCave?.MedicationTreatmentInfo, HandledCave?.CaveGroupId);
					HandlingHistory = string.Join("\n\n ", warningHistory.Select(x => $"{x.CaveHandledUsernameAndTimestamp}\n{x.AdditionalInformation}"));
				}
				// Flips on every call, so the first click both loads and shows the history.
				HistoryVisibility = HistoryVisibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
			},
			true);
		#endregion

		#region utility

		private bool IsHandlingRequired(IContext context, ICheckUserRoles checkUserRoles)
		{
			// Reduces to this: handleable, a doctor, PLL maintained, and either the context
			// requires handling before sending to PLL or the action is Change or Accept. E.g. a
			// doctor renewing in a PLL-maintained context without that requirement does not have
			// to mark it handled.
			return ValidForHandling && checkUserRoles.IsDoctor(context.User) && context.IsPllMaintained &&
					(
						!(!context.HandlingWarningsIsRequiredBeforeSendingPll && WarningAction != MedicationWarningActionTypeEnum.Change)
							||
						WarningAction == MedicationWarningActionTypeEnum.Accept
					);
		}
		#endregion

		#region Validation

		public bool HasHandlingError => MarkAsHandledIsRequired && !IsMarkedAsHandled;
		/// <summary>
		/// Has two causes. The first is required additional information still awaiting approval, or
		/// an open edit with no text set yet. The second is handling being required while the
		/// comment box is available and empty. Right after CheckErrorConditions,
		/// AdditionalInfoIsRequired equals the first branch's inner condition.
		/// </summary>
		public bool HasAdditionalInfoError => (AdditionalInfoIsRequired && ((AdditionalInfoNeedsApproval && !IsAdditionalInfoApproved) || (EditingAdditionalInfo && !AdditionalInformationEdited))) || (MarkAsHandledIsRequired && CanAddAdditionalInfo && String.IsNullOrEmpty(AdditionalInfo));

		public string HandledWarningMessage => I18NProperties.Instance.S50CaveWarningHandlingRequired;
		public string AdditionalInfoWarningMessage => I18NProperties.Instance.S50CaveWarningAdditionalInfoRequired;

		public bool HasError => HasAdditionalInfoError || HasHandlingError;

		public List<string> ErrorMessages
		{
			get
			{
				// Handling message first, then the additional-info message; an empty list means no
				// error.
				var messages = new List<string>();
				if (HasHandlingError)
					messages.Add(HandledWarningMessage);
				if (HasAdditionalInfoError)
					messages.Add(AdditionalInfoWarningMessage);
				return messages;
			}
		}

		public void CheckErrorConditions()
		{
			// AdditionalInfoIsRequired and CanAddAdditionalInfo are updated first because
			// HasAdditionalInfoError, read below, depends on both. The visible warnings show only
			// when the warning is handleable at all.
			AdditionalInfoIsRequired = (AdditionalInfoNeedsApproval && !IsAdditionalInfoApproved) || (EditingAdditionalInfo && !AdditionalInformationEdited);
			CanAddAdditionalInfo = AdditionalInfoIsAvailable && CanEditAdditionalInfo;
			ShowHandledWarning = HasHandlingError && ValidForHandling;
			ShowAdditionalInfoWarning = HasAdditionalInfoError && ValidForHandling;
		}
		#endregion

	}
}
