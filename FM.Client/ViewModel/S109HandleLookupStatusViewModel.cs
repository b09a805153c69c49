/*
 * Turns a LookupStatusInfo describing a KJ lookup, an RF lookup or both into the content of a
 * popup, and records what the user chose. Init collapses every panel, then walks an ordered chain
 * of flag combinations. The first match fills the header, main text and expander texts and picks
 * which panels show; when nothing needs explaining it sets Continue and closes at once. The
 * consent actions write a ConsentValue into Context under the property chosen by the askConsent
 * flags, and the RF actions parse the typed reference numbers. Every exit goes through
 * navigator.Close, and the outcome is left in the public flags on the instance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using StructureMap;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
	/// <summary>
	/// Popup view model for the S109 screen. All its state lives in this instance: Init sets it up,
	/// and the user actions below change it and then close the popup.
	/// </summary>
	[HelpContext(HelpContexts.ScreenS109)]
	public class S109HandleLookupStatusViewModel : ContextAwareViewModelBase<S109HandleLookupStatusViewModel>, IPopupViewModel
	{
		/// <summary>
		/// Every close path uses this, including the immediate closes Init makes when there is
		/// nothing to show.
		/// </summary>
		private readonly IViewNavigator navigator;
		/// <summary>
		/// The outcome flags are plain public fields with no change notification. Continue becomes
		/// true after a consent choice, after an RF lookup request, or when Init finds nothing to
		/// show. It is also preset in the blocked-KJ with successful-RF case.
		/// </summary>
		public bool Continue = false;
		/// <summary>
		/// Set directly by a KJ-only patient block, or by Close when the popup was asking for
		/// consent and the user left without choosing.
		/// </summary>
		public bool ConsentNotGiven = false;
		/// <summary>
		/// Each trigger flag is set together with Continue. TriggerNewRfLookup is set only by
		/// TriggerRfLookup, and TriggerNewKjLookup only by StoreConsentAndClose.
		/// </summary>
		public bool TriggerNewRfLookup = false;
		public bool TriggerNewKjLookup = false;
		/// <summary>
		/// Holds the user's choice from GiveConsent or AcuteSituation. Until one of those runs it
		/// keeps the enum's default value.
		/// </summary>
		public ConsentValue GivenConsent;
		/// <summary>
		/// These decide where StoreConsentAndClose writes the consent and whether Close marks
		/// ConsentNotGiven. A single Init sets at most one of them. If both are ever true, the
		/// locked-prescription one wins in StoreConsentAndClose.
		/// </summary>
		private bool askConsentForLockedPrescriptions;
		private bool askConsentForRestrictedAccess;
		public string Title => I18N.S109Title;
		public S109HandleLookupStatusViewModel(IViewNavigator navigator)
		{
			this.navigator = navigator;
		}
		/// <summary>
		/// Must run before the popup is used. Only the visibilities and the tooltip are reset here.
		/// Texts, ask flags and the public outcome flags keep any earlier values, so a second Init
		/// on the same instance starts from the old flags.
		/// </summary>
		public void Init(LookupStatusInfo lookupStatus)
		{
			// Every panel starts hidden so that each branch only has to switch on what it needs.
			// With a null status everything stays hidden.
			Expander1Visibility = Visibility.Collapsed;
			Expander2Visibility = Visibility.Collapsed;
			HeaderVisibility = Visibility.Collapsed;
			MainTextVisibility = Visibility.Collapsed;
			KjConsentVisibility = Visibility.Collapsed;
			KjExpanderConsentVisibility = Visibility.Collapsed;
			RfLookupVisibility = Visibility.Collapsed;
			RfLookupExpander1Visibility = Visibility.Collapsed;
			// Matches the initial CanRfLookup value of false. The CanRfLookup setter keeps this
			// tooltip in step from then on.
			QueryRfButtonTooltip = I18N.S109RfLookupMandatoryRefNumbers;

			// A null status falls through every branch. The popup is neither filled nor closed,
			// and Continue stays false.
			if (lookupStatus != null)
			{
				// Both lookups ran. The pairs are tested in order and the first match wins. For
				// example, RfPatientBlock with KjPatientBlock reaches the first branch even if
				// RfLockedPrescriptions is also set. Moving a branch changes which text the user
				// sees.
				if (lookupStatus.KjLookup && lookupStatus.RfLookup)
				{
					// Block patient KJ and RF Lookup
					if (lookupStatus.RfPatientBlock && lookupStatus.KjPatientBlock)
					{
						Expander1Visibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupBlockKjAndRfHeader;
						MainText = I18N.S109CombinedLookupBlockKjAndRfMainText;
						Expander1Header = I18N.S109CombinedLookupBlockKjAndRfExpanderHeader;
						Expander1Text = I18N.S109CombinedLookupBlockKjAndRfExpanderText;
					}
					// Locked prescriptions RF and block patient KJ
					else if (lookupStatus.RfLockedPrescriptions && lookupStatus.KjPatientBlock)
					{
						// Keeps CanRfLookup in step with the typed reference numbers. Empty or
						// null text gives false, and "123" gives true, which also switches the
						// tooltip. The same hook is attached in every branch that offers an RF
						// lookup with reference numbers.
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						RfLookupVisibility = Visibility.Visible;
						// Makes TriggerRfLookup parse RefNumbers into ReferenceNumbers before it
						// closes.
						RfLookupWithRefNumbers = true;
						Header = I18N.S109CombinedLookupBlockKjAndLockedRfHeader;
						MainText = I18N.S109CombinedLookupBlockKjAndLockedRfMainText;
						Expander1Header = I18N.S109CombinedLookupBlockKjAndLockedRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupBlockKjAndLockedRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupBlockKjAndLockedRfExpander2Header;
						Expander2Text = I18N.S109CombinedLookupBlockKjAndLockedRfExpander2Text;
					}
					// Block patient RF and locked kj
					else if (lookupStatus.RfPatientBlock && lookupStatus.KjLockedPrescriptions)
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupLockedKjAndBlockRfHeader;
						MainText = I18N.S109CombinedLookupLockedKjAndBlockRfMainText;
						Expander1Header = I18N.S109CombinedLookupLockedKjAndBlockRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupLockedKjAndBlockRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupLockedKjAndBlockRfExpander2Header;
						Expander2Text = I18N.S109CombinedLookupLockedKjAndBlockRfExpander2Text;
						PatientConsentText = I18N.S106LockedMedicationsPatientText;
						// Arms the consent path. GiveConsent or AcuteSituation will store the
						// choice in PatientConsentForLockedKjPrescriptions, and a plain Close sets
						// ConsentNotGiven.
						askConsentForLockedPrescriptions = true;
					}
					// Block patient KJ and successful RF
					else if (lookupStatus.KjPatientBlock && lookupStatus.RfLookupSuccess)
					{
						HeaderVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupBlockKjAndRfSuccessfulHeader;
						Expander1Header = I18N.S109CombinedLookupBlockKjAndRfSuccessfulExpander1Header;
						Expander1Text = I18N.S109CombinedLookupBlockKjAndRfSuccessfulExpander1Text;
						// Continue is preset, but the popup stays open to show the explanation. No
						// consent is asked here, so a later Close leaves Continue true and
						// ConsentNotGiven false.
						Continue = true;
					}
					// Locked prescriptions KJ and RF
					else if (lookupStatus.KjLockedPrescriptions && lookupStatus.RfLockedPrescriptions)
					{
						// Here the RF lookup controls sit in the first expander
						// (RfLookupExpander1Visibility) rather than in the separate
						// RfLookupVisibility panel.
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						RfLookupExpander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupLockedKjAndRfHeader;
						MainText = I18N.S109CombinedLookupLockedKjAndRfMainText;
						Expander1Header = I18N.S109CombinedLookupLockedKjAndRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupLockedKjAndRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupLockedKjAndRfExpander2Header;
						Expander2Text = I18N.S109CombinedLookupLockedKjAndRfExpander2Text;
						RfLookupWithRefNumbers = true;
						askConsentForLockedPrescriptions = true;
						PatientConsentText = I18N.S106LockedMedicationsPatientText;
					}
					// Block patient RF and restricted kj
					else if (lookupStatus.RfPatientBlock && lookupStatus.KjRestrictedAccess)
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupBlockRfAndRestrictedKjHeader;
						MainText = I18N.S109CombinedLookupBlockRfAndRestrictedKjMainText;
						Expander1Header = I18N.S109CombinedLookupBlockRfAndRestrictedKjExpander1Header;
						Expander1Text = I18N.S109CombinedLookupBlockRfAndRestrictedKjExpander1Text;
						// The restricted-access consent is offered with KjConsentVisibility. The
						// chosen value goes to PatientConsentForRestrictedKjMedication.
						askConsentForRestrictedAccess = true;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;

					}
					// Block patient RF and successful KJ
					else if (lookupStatus.RfPatientBlock && lookupStatus.KjLookupSuccess)
					{
						HeaderVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupBlockRfAndKjSuccessHeader;
						Expander1Header = I18N.S109CombinedLookupBlockRfAndKjSuccessExpander1Header;
						Expander1Text = I18N.S109CombinedLookupBlockRfAndKjSuccessExpander1Text;
					}
					// Restricted access KJ and locked prescriptions RF
					else if (lookupStatus.KjRestrictedAccess && lookupStatus.RfLockedPrescriptions)
					{
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						// The consent controls in this branch appear inside an expander
						// (KjExpanderConsentVisibility) rather than in the main consent panel.
						RfLookupVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						KjExpanderConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupRestrictedKjAndLockedRfHeader;
						MainText = I18N.S109CombinedLookupRestrictedKjAndLockedRfMainText;
						Expander1Header = I18N.S109CombinedLookupRestrictedKjAndLockedRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupRestrictedKjAndLockedRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupRestrictedKjAndLockedRfExpander2Header;
						Expander2Text = I18N.S109CombinedLookupRestrictedKjAndLockedRfExpander2Text;
						RfLookupWithRefNumbers = true;
						askConsentForRestrictedAccess = true;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
					}
					// Restricted access KJ and successful RF
					else if (lookupStatus.KjRestrictedAccess && lookupStatus.RfLookupSuccess)
					{
						HeaderVisibility = Visibility.Visible;
						// Only the second expander is shown, filled with the Expander1-named
						// texts, and the first expander stays hidden.
						Expander2Visibility = Visibility.Visible;
						KjExpanderConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupRestrictedKjAndRfSuccessHeader;
						Expander2Header = I18N.S109CombinedLookupRestrictedKjAndRfSuccessExpander1Header;
						Expander2Text = I18N.S109CombinedLookupRestrictedKjAndRfSuccessExpander1Text;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
						askConsentForRestrictedAccess = true;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
					}
					// Error on KJ and locked prescriptions on RF
					else if (!string.IsNullOrWhiteSpace(lookupStatus.KjError) && lookupStatus.RfLockedPrescriptions)
					{
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						RfLookupVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupErrorKjAndLockedRfHeader;
						Expander1Header = I18N.S109CombinedLookupErrorKjAndLockedRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupErrorKjAndLockedRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupErrorKjAndLockedRfExpander2Header;
						// The KJ error message is passed into the resource text, so the user sees
						// the server-side reason.
						Expander2Text = I18N.S109CombinedLookupErrorKjAndLockedRfExpander2Text(lookupStatus.KjError);
						RfLookupWithRefNumbers = true;
					}
					// Error on KJ and block RF
					else if (!string.IsNullOrWhiteSpace(lookupStatus.KjError) && lookupStatus.RfPatientBlock)
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupErrorKjAndBlockedRfHeader;
						MainText = I18N.S109CombinedLookupErrorKjAndBlockedRfMainText;
						Expander1Header = I18N.S109CombinedLookupErrorKjAndBlockedRfExpander1Header;
						Expander1Text = I18N.S109CombinedLookupErrorKjAndBlockedRfExpander1Text;
						Expander2Header = I18N.S109CombinedLookupErrorKjAndBlockedRfExpander2Header;
						Expander2Text = I18N.S109CombinedLookupErrorKjAndBlockedRfExpander2Text(lookupStatus.KjError);
					}
					// Error on KJ and successful RF
					else if (!string.IsNullOrWhiteSpace(lookupStatus.KjError) && lookupStatus.RfLookupSuccess)
					{
						HeaderVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupErrorKjAndSuccessfulRfHeader;
						Expander1Header = I18N.S109CombinedLookupErrorKjAndSuccessfulRfExpand1Header;
						Expander1Text = I18N.S109CombinedLookupErrorKjAndSuccessfulRfExpand1Text(lookupStatus.KjError);
					}
					// Block patient KJ and error RF
					else if (lookupStatus.KjPatientBlock && !string.IsNullOrWhiteSpace(lookupStatus.RfError))
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupBlockKjAndRfErrorHeader;
						// Here the RF error goes into the main text rather than into an expander.
						MainText = I18N.S109CombinedLookupBlockKjAndRfErrorMainText(lookupStatus.RfError);
						Expander1Header = I18N.S109CombinedLookupBlockKjAndRfErrorExpander1Header;
						Expander1Text = I18N.S109CombinedLookupBlockKjAndRfErrorExpander1Text;
						Expander2Header = I18N.S109CombinedLookupBlockKjAndRfErrorExpander2Header;
						Expander2Text = I18N.S109CombinedLookupBlockKjAndRfErrorExpander2Text;
					}
					// Restricted access KJ and error RF
					else if (lookupStatus.KjRestrictedAccess && !string.IsNullOrWhiteSpace(lookupStatus.RfError))
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupRestrictedKjAndRfErrorHeader;
						MainText = I18N.S109CombinedLookupRestrictedKjAndRfErrorMainText;
						Expander1Header = I18N.S109CombinedLookupRestrictedKjAndRfErrorExpander1Header;
						Expander1Text = I18N.S109CombinedLookupRestrictedKjAndRfErrorExpander1Text(lookupStatus.RfError);
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
						askConsentForRestrictedAccess = true;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
					}
					// Locked prescriptions KJ and error RF
					else if (lookupStatus.KjLockedPrescriptions && !string.IsNullOrWhiteSpace(lookupStatus.RfError))
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Expander2Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupLockedKjAndRfErrorHeader;
						MainText = I18N.S109CombinedLookupLockedKjAndRfErrorMainText;
						Expander1Header = I18N.S109CombinedLookupLockedKjAndRfErrorExpander1Header;
						Expander1Text = I18N.S109CombinedLookupLockedKjAndRfErrorExpander1Text;
						Expander2Header = I18N.S109CombinedLookupLockedKjAndRfErrorExpander2Header;
						Expander2Text = I18N.S109CombinedLookupLockedKjAndRfErrorExpander2Text(lookupStatus.RfError);
						PatientConsentText = I18N.S106LockedMedicationsPatientText;
						askConsentForLockedPrescriptions = true;
					}
					// Successful KJ and error on RF
					else if (lookupStatus.KjLookupSuccess && !string.IsNullOrWhiteSpace(lookupStatus.RfError))
					{
						HeaderVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109CombinedLookupErrorRfAndSuccessfulKjHeader;
						Expander1Header = I18N.S109CombinedLookupErrorRfAndSuccessfulKjExpand1Header;
						Expander1Text = I18N.S109CombinedLookupErrorRfAndSuccessfulKjExpand1Text(lookupStatus.RfError);
					}
					// Successful KJ and locked prescriptions on RF
					else if (lookupStatus.KjLookupSuccess && lookupStatus.RfLockedPrescriptions)
					{
						// Uses the same texts and controls as the RF-only locked-prescription
						// case, because the successful KJ part needs no explanation.
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						RfLookupVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109RfLookupLockedPrescriptionsHeader;
						MainText = I18N.S109RfLookupLockedPrescriptionsMainText;
						Expander1Header = I18N.S109RfLookupLockedPrescriptionsExpanderHeader;
						Expander1Text = I18N.S109RfLookupLockedPrescriptionsExpanderText;
						RfLookupWithRefNumbers = true;
					}
					// Locked prescriptions KJ and successful RF
					else if (lookupStatus.KjLockedPrescriptions && lookupStatus.RfLookupSuccess)
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						KjConsentVisibility = Visibility.Visible;
						// Shows the same texts as the locked-KJ with RF-error case, but without
						// the second expander, and asks for locked-prescription consent.
						Header = I18N.S109CombinedLookupLockedKjAndRfErrorHeader;
						MainText = I18N.S109CombinedLookupLockedKjAndRfErrorMainText;
						Expander1Header = I18N.S109CombinedLookupLockedKjAndRfErrorExpander1Header;
						Expander1Text = I18N.S109CombinedLookupLockedKjAndRfErrorExpander1Text;
						PatientConsentText = I18N.S106LockedMedicationsPatientText;
						askConsentForLockedPrescriptions = true;
					}
					else
					{
						// No listed pair matched. For example, KjLookupSuccess with
						// RfLookupSuccess ends here. The popup closes during Init with Continue
						// true.
						Continue = true;
						navigator.Close(this);
					}
				}
				else if (lookupStatus.KjLookup)
				{
					// KJ-only checks run in order: block, then locked, then restricted, then
					// error. A status with both KjPatientBlock and KjLockedPrescriptions therefore
					// shows the block text.
					if (lookupStatus.KjPatientBlock)
					{
						Expander1Visibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Header = I18N.S109KjLookupPatientBlockHeader;
						MainText = I18N.S109KjLookupPatientBlockMainText;
						Expander1Header = I18N.S109KjLookupPatientBlockExpanderHeader;
						Expander1Text = I18N.S109KjLookupPatientBlockExpanderText;
						// Set at once because a patient block offers no consent choice. Close does
						// not touch it here, since no ask flag is set.
						ConsentNotGiven = true;
					}
					else if (lookupStatus.KjLockedPrescriptions)
					{
						KjConsentVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Header = I18N.S109KjLookupPrescriptionLockHeader;
						MainText = I18N.S109KjLookupPrescriptionLockMainText;
						PatientConsentText = I18N.S106LockedMedicationsPatientText;
						askConsentForLockedPrescriptions = true;
					}
					else if (lookupStatus.KjRestrictedAccess)
					{
						KjConsentVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Header = I18N.S109KjLookupRestrictedAccessHeader;
						MainText = I18N.S109KjLookupRestrictedAccessMainText;
						askConsentForRestrictedAccess = true;
						PatientConsentText = I18N.S106RestrictedMedicationsPatientText;
					}
					else if (!string.IsNullOrWhiteSpace(lookupStatus.KjError))
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Header = I18N.S109KjLookupFaultHeader;
						// The KJ error string is formatted into the main text, and no expander is
						// used.
						MainText = I18N.S109KjLookupFaultMainText(lookupStatus.KjError);
					}
					else
					{
						// For example, a successful KJ-only lookup ends here. The popup closes
						// during Init with Continue true.
						Continue = true;
						navigator.Close(this);
					}
				}
				else if (lookupStatus.RfLookup)
				{
					// An RF patient block is informational only. There is no RF lookup control, so
					// closing leaves Continue false.
					if (lookupStatus.RfPatientBlock)
					{
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109RfLookupBlockHead;
						MainText = I18N.S109RfLookupBlockMainText;
						Expander1Header = I18N.S109RfLookupBlockExpanderHeader;
						Expander1Text = I18N.S109RfLookupBlockExpanderText;
					}
					else if (lookupStatus.RfLockedPrescriptions)
					{
						// The RF-only locked case: the user can type reference numbers and run a
						// new RF lookup from here.
						this.CallbackFor(x => x.RefNumbers).Is(() =>
						{
							CanRfLookup = !string.IsNullOrEmpty(RefNumbers); ;
						});
						RfLookupVisibility = Visibility.Visible;
						HeaderVisibility = Visibility.Visible;
						MainTextVisibility = Visibility.Visible;
						Expander1Visibility = Visibility.Visible;
						Header = I18N.S109RfLookupLockedPrescriptionsHeader;
						MainText = I18N.S109RfLookupLockedPrescriptionsMainText;
						Expander1Header = I18N.S109RfLookupLockedPrescriptionsExpanderHeader;
						Expander1Text = I18N.S109RfLookupLockedPrescriptionsExpanderText;
						RfLookupWithRefNumbers = true;
					}
					else
					{
						// An RF-only lookup with no block or locked prescriptions needs no
						// explanation. The dialog continues and closes immediately.
						Continue = true;
						navigator.Close(this);
					}
				}
			}
		}
		/// <summary>
		/// Dismisses the popup without choosing an action. If consent was being asked,
		/// ConsentNotGiven records the refusal. Otherwise the flags stay as Init left them.
		/// </summary>
		public void Close()
		{
			if (askConsentForLockedPrescriptions || askConsentForRestrictedAccess)
			{
				ConsentNotGiven = true;
			}
			navigator.Close(this);
		}

		/// <summary>
		/// Same effect as GiveConsent. It exists as a separate entry point that delegates
		/// unchanged.
		/// </summary>
		public void ExGiveConsent()
		{
			GiveConsent();
		}

		/// <summary>
		/// Stores ConsentValue.Given under whichever ask flag Init set, then closes with Continue
		/// and TriggerNewKjLookup raised.
		/// </summary>
		public void GiveConsent()
		{
			GivenConsent = ConsentValue.Given;
			StoreConsentAndClose();
		}

		/// <summary>
		/// Same effect as AcuteSituation, delegating unchanged.
		/// </summary>
		public void ExAcuteSituation()
		{
			AcuteSituation();
		}

		/// <summary>
		/// Records ConsentValue.Acute instead of Given. The same store-and-close path follows.
		/// </summary>
		public void AcuteSituation()
		{
			GivenConsent = ConsentValue.Acute;
			StoreConsentAndClose();
		}

		private void StoreConsentAndClose()
		{
			// Continue and TriggerNewKjLookup are set even when neither ask flag is true. In that
			// case nothing is written to Context.
			Continue = true;
			TriggerNewKjLookup = true;

			// The locked-prescription consent takes precedence. If both flags were true, only
			// PatientConsentForLockedKjPrescriptions would receive the value.
			if (askConsentForLockedPrescriptions)
			{
				Context.PatientConsentForLockedKjPrescriptions = GivenConsent;
			}
			else if (askConsentForRestrictedAccess)
			{
				Context.PatientConsentForRestrictedKjMedication = GivenConsent;
			}
			navigator.Close(this);
		}

		public void RfLookup()
		{
			TriggerRfLookup();
		}

		public void ExpanderRfLookup()
		{
			TriggerRfLookup();
		}

		/// <summary>
		/// Shared by both RF lookup actions. It does not itself check CanRfLookup, so RefNumbers
		/// can reach the parser null or empty.
		/// </summary>
		private void TriggerRfLookup()
		{
			// Process the entered reference numbers
			if (RfLookupWithRefNumbers)
			{
				// Skipped when RfLookupWithRefNumbers is false. In that case ReferenceNumbers
				// keeps its earlier value, which is null on a fresh instance.
				ReferenceNumbers = S24RfQueryWithReferenceNumbersViewModel.ReferenceNumbersFromString(RefNumbers);
			}

			Continue = true;
			TriggerNewRfLookup = true;
			navigator.Close(this);
		}

		#region props
		private bool canrflookup;
		/// <summary>
		/// Set by the RefNumbers callback attached in Init. It is false until that callback first
		/// runs.
		/// </summary>
		public bool CanRfLookup
		{
			get
			{
				return canrflookup;
			}
			set
			{
				canrflookup = value;
				// Keeps the button tooltip consistent with the flag. True picks the
				// supplied-numbers text, and false picks the mandatory-numbers text.
				QueryRfButtonTooltip = value ? I18N.S109RfLookupWithSuppliedReferenceNumbers : I18N.S109RfLookupMandatoryRefNumbers;
				RaisePropertyChanged(nameof(CanRfLookup));
			}
		}
		private string header;
		/// <summary>
		/// The string and visibility properties below store the value and raise a change
		/// notification every time they are set, with no equality check.
		/// </summary>
		public string Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
				RaisePropertyChanged(nameof(Header));
			}
		}
		private string maintext;
		public string MainText
		{
			get
			{
				return maintext;
			}
			set
			{
				maintext = value;
				RaisePropertyChanged(nameof(MainText));
			}
		}
		private string expander1header;
		public string Expander1Header
		{
			get
			{
				return expander1header;
			}
			set
			{
				expander1header = value;
				RaisePropertyChanged(nameof(Expander1Header));
			}
		}
		private string expander1text;
		public string Expander1Text
		{
			get
			{
				return expander1text;
			}
			set
			{
				expander1text = value;
				RaisePropertyChanged(nameof(Expander1Text));
			}
		}
		private string expander2header;
		public string Expander2Header
		{
			get
			{
				return expander2header;
			}
			set
			{
				expander2header = value;
				RaisePropertyChanged(nameof(Expander2Header));
			}
		}
		private string expander2text;
		public string Expander2Text
		{
			get
			{
				return expander2text;
			}
			set
			{
				expander2text = value;
				RaisePropertyChanged(nameof(Expander2Text));
			}
		}
		private string patientconsenttext;
		public string PatientConsentText
		{
			get
			{
				return patientconsenttext;
			}
			set
			{
				patientconsenttext = value;
				RaisePropertyChanged(nameof(PatientConsentText));
			}
		}

		private string refnumbers;
		/// <summary>
		/// Raw text typed by the user. It is parsed only when TriggerRfLookup runs with
		/// RfLookupWithRefNumbers set.
		/// </summary>
		public string RefNumbers
		{
			get
			{
				return refnumbers;
			}
			set
			{
				refnumbers = value;
				RaisePropertyChanged(nameof(RefNumbers));
			}
		}

		private string queryrfbuttontooltip;
		public string QueryRfButtonTooltip
		{
			get
			{
				return queryrfbuttontooltip;
			}
			set
			{
				queryrfbuttontooltip = value;
				RaisePropertyChanged(nameof(QueryRfButtonTooltip));
			}
		}
		/// <summary>
		/// Filled only by TriggerRfLookup from RefNumbers. It can only be set from inside this
		/// class.
		/// </summary>
		public IList<string> ReferenceNumbers { get; private set; }

		private bool rflookupwithrefnumbers;
		/// <summary>
		/// True in every branch that offers an RF lookup. It decides whether TriggerRfLookup parses
		/// the typed numbers.
		/// </summary>
		public bool RfLookupWithRefNumbers
		{
			get
			{
				return rflookupwithrefnumbers;
			}
			set
			{
				rflookupwithrefnumbers = value;
				RaisePropertyChanged(nameof(RfLookupWithRefNumbers));
			}
		}
		private Visibility expander1visibility;
		public Visibility Expander1Visibility
		{
			get
			{
				return expander1visibility;
			}
			set
			{
				expander1visibility = value;
				RaisePropertyChanged(nameof(Expander1Visibility));
			}
		}
		private Visibility expander2visibility;
		public Visibility Expander2Visibility
		{
			get
			{
				return expander2visibility;
			}
			set
			{
				expander2visibility = value;
				RaisePropertyChanged(nameof(Expander2Visibility));
			}
		}
		private Visibility headervisibility;
		public Visibility HeaderVisibility
		{
			get
			{
				return headervisibility;
			}
			set
			{
				headervisibility = value;
				RaisePropertyChanged(nameof(HeaderVisibility));
			}
		}
		private Visibility maintextvisibility;
		public Visibility MainTextVisibility
		{
			get
			{
				return maintextvisibility;
			}
			set
			{
				maintextvisibility = value;
				RaisePropertyChanged(nameof(MainTextVisibility));
			}
		}
		private Visibility kjconsentvisibility;
		/// <summary>
		/// The consent panel shown in the main area. KjExpanderConsentVisibility is the variant
		/// shown inside an expander in the restricted-KJ branches.
		/// </summary>
		public Visibility KjConsentVisibility
		{
			get
			{
				return kjconsentvisibility;
			}
			set
			{
				kjconsentvisibility = value;
				RaisePropertyChanged(nameof(KjConsentVisibility));
			}
		}
		private Visibility rflookupvisibility;
		public Visibility RfLookupVisibility
		{
			get
			{
				return rflookupvisibility;
			}
			set
			{
				rflookupvisibility = value;
				RaisePropertyChanged(nameof(RfLookupVisibility));
			}
		}
		private Visibility rflookupexpander1visibility;
		/// <summary>
		/// Made visible only when both KJ and RF report locked prescriptions. It puts the RF lookup
		/// controls inside the first expander.
		/// </summary>
		public Visibility RfLookupExpander1Visibility
		{
			get
			{
				return rflookupexpander1visibility;
			}
			set
			{
				rflookupexpander1visibility = value;
				RaisePropertyChanged(nameof(RfLookupExpander1Visibility));
			}
		}
		private Visibility kjexpanderconsentvisibility;
		/// <summary>
		/// Made visible only in the two restricted-KJ branches that pair with a locked or
		/// successful RF result.
		/// </summary>
		public Visibility KjExpanderConsentVisibility
		{
			get
			{
				return kjexpanderconsentvisibility;
			}
			set
			{
				kjexpanderconsentvisibility = value;
				RaisePropertyChanged(nameof(KjExpanderConsentVisibility));
			}
		}
		#endregion
	}
}
