/*
 * Exposes translatable interface strings for screens S58 to S65 as read-only properties and
 * formatting methods. Every member passes a string literal equal to its own name as the key to
 * Translate, so a renamed member keeps its old key unless the literal is changed too. Plain
 * properties return the looked-up text unchanged. Methods taking params object[] use that text as
 * a composite format string and fill it with the caller's arguments through string.Format. Nothing
 * is cached here, so each property read or method call performs a fresh lookup.
 */
namespace FM.Client.ViewModel
{
	///<summary>Translatable strings in FM.Client</summary>
	public partial class I18NProperties : FM.Common.Framework.I18N.I18NProperties
	{
		/// <summary>
		/// The S58 export path has a label and a tooltip that come from separate keys, so each can
		/// be translated on its own.
		/// </summary>
		public string S58ImportButtonText { get { return Translate("S58ImportButtonText"); } }
		public string S58ImportProgressLabel { get { return Translate("S58ImportProgressLabel"); } }
		public string S58ExportTitle { get { return Translate("S58ExportTitle"); } }
		public string S58ExportPathLabel { get { return Translate("S58ExportPathLabel"); } }
		public string S58ExportPathTooltip { get { return Translate("S58ExportPathTooltip"); } }
		public string S58ExportButtonText { get { return Translate("S58ExportButtonText"); } }
		public string S58ExportProgressLabel { get { return Translate("S58ExportProgressLabel"); } }
		public string S59Title { get { return Translate("S59Title"); } }
		public string S59Password { get { return Translate("S59Password"); } }
		/// <summary>
		/// The failure text is fixed, with no arguments; any placeholders in its translation would
		/// be returned literally rather than filled.
		/// </summary>
		public string S59PasswordFailure { get { return Translate("S59PasswordFailure"); } }
		public string S60Title { get { return Translate("S60Title"); } }
		/// <summary>
		/// The arguments go straight to string.Format. For example, with args of 3 and a
		/// translation of "{0} templates", the result is "3 templates". Having fewer arguments than
		/// the highest placeholder index requires throws a FormatException.
		/// </summary>
		public string S61PrescriptionTemplateCountTooltip(params object[] args) { return string.Format(Translate("S61PrescriptionTemplateCountTooltip"), args); }
		public string S61AvailableTemplates { get { return Translate("S61AvailableTemplates"); } }
		public string S61AvailableOrgHier { get { return Translate("S61AvailableOrgHier"); } }
		public string S61DeleteTemplate { get { return Translate("S61DeleteTemplate"); } }
		public string S61EditTemplate { get { return Translate("S61EditTemplate"); } }
		public string S61CopyAllTemplates { get { return Translate("S61CopyAllTemplates"); } }
		public string S61MoveAllTemplates { get { return Translate("S61MoveAllTemplates"); } }
		public string S61DeleteAllTemplates { get { return Translate("S61DeleteAllTemplates"); } }
		public string S61Actions { get { return Translate("S61Actions"); } }
		/// <summary>
		/// Passing a single object[] fills the params array directly instead of becoming one
		/// argument, so its elements map to {0}, {1} and so on.
		/// </summary>
		public string S61MoveFromMessage(params object[] args) { return string.Format(Translate("S61MoveFromMessage"), args); }
		public string S61CopyFromMessage(params object[] args) { return string.Format(Translate("S61CopyFromMessage"), args); }
		public string S61CopyFromTitle(params object[] args) { return string.Format(Translate("S61CopyFromTitle"), args); }
		public string S61MoveFromTitle(params object[] args) { return string.Format(Translate("S61MoveFromTitle"), args); }
		public string S61DeleteFromTitle(params object[] args) { return string.Format(Translate("S61DeleteFromTitle"), args); }
		/// <summary>
		/// The single-item delete title and message use different keys from the bulk "From"
		/// variants, so callers pick whichever pair fits the operation.
		/// </summary>
		public string S61DeleteSingleTitle(params object[] args) { return string.Format(Translate("S61DeleteSingleTitle"), args); }
		public string S61DeleteFromMessage(params object[] args) { return string.Format(Translate("S61DeleteFromMessage"), args); }
		public string S61DeleteSingleMessage(params object[] args) { return string.Format(Translate("S61DeleteSingleMessage"), args); }
		/// <summary>
		/// S61Close and S65Close are separate keys, so the two close buttons can be worded
		/// differently per language.
		/// </summary>
		public string S61Close { get { return Translate("S61Close"); } }
		public string S61GlobalTemplates { get { return Translate("S61GlobalTemplates"); } }
		public string S61DeletedNode { get { return Translate("S61DeletedNode"); } }
		public string S62CreateNewTemplate { get { return Translate("S62CreateNewTemplate"); } }
		public string S62TemplateName { get { return Translate("S62TemplateName"); } }
		public string S62PersonalTemplate { get { return Translate("S62PersonalTemplate"); } }
		public string S62OrganizationTemplate { get { return Translate("S62OrganizationTemplate"); } }
		public string S62GlobalTemplate { get { return Translate("S62GlobalTemplate"); } }
		public string S62SelectOrganization { get { return Translate("S62SelectOrganization"); } }
		/// <summary>
		/// These three validation texts are plain properties; nothing here decides when they are
		/// shown.
		/// </summary>
		public string S62TemplateNameMustNotBeEmpty { get { return Translate("S62TemplateNameMustNotBeEmpty"); } }
		public string S62MustSelectOrganizationTemplate { get { return Translate("S62MustSelectOrganizationTemplate"); } }
		public string S62MustSelectType { get { return Translate("S62MustSelectType"); } }
		public string S62TemplateType { get { return Translate("S62TemplateType"); } }
		public string S62PrescriptionTemplate { get { return Translate("S62PrescriptionTemplate"); } }
		/// <summary>
		/// S62Indikasjon and S62Indication are distinct keys looked up separately, so each has its
		/// own translation.
		/// </summary>
		public string S62Indikasjon { get { return Translate("S62Indikasjon"); } }
		public string S62Indication { get { return Translate("S62Indication"); } }
		public string S62GuardianAccessReservation { get { return Translate("S62GuardianAccessReservation"); } }
		public string S62LockedPrescriptions { get { return Translate("S62LockedPrescriptions"); } }
		public string S62GenericSubstNotAllowed { get { return Translate("S62GenericSubstNotAllowed"); } }
		public string S62Properties { get { return Translate("S62Properties"); } }
		public string S62Usage { get { return Translate("S62Usage"); } }
		public string S62AvailableTemplates { get { return Translate("S62AvailableTemplates"); } }
		public string S62FreeTextWatermark { get { return Translate("S62FreeTextWatermark"); } }
		public string S63TitleDefault { get { return Translate("S63TitleDefault"); } }
		/// <summary>
		/// All S63 members are fixed texts with no arguments, including those for automatic and
		/// manual updates.
		/// </summary>
		public string S63DownloadsFromOrfu { get { return Translate("S63DownloadsFromOrfu"); } }
		public string S63DownloadTime { get { return Translate("S63DownloadTime"); } }
		public string S63OrfuUpdateTime { get { return Translate("S63OrfuUpdateTime"); } }
		public string S63UpdateSettingsHeader { get { return Translate("S63UpdateSettingsHeader"); } }
		public string S63UpdateOrganizationButtonText { get { return Translate("S63UpdateOrganizationButtonText"); } }
		public string S63RunUpdateOnTime { get { return Translate("S63RunUpdateOnTime"); } }
		public string S63SavedSuccessfully { get { return Translate("S63SavedSuccessfully"); } }
		public string S63EnableAutomaticUpdates { get { return Translate("S63EnableAutomaticUpdates"); } }
		public string S63UpdateNotInProgress { get { return Translate("S63UpdateNotInProgress"); } }
		public string S63ManualUpdate { get { return Translate("S63ManualUpdate"); } }
		public string S64Title { get { return Translate("S64Title"); } }
		public string S64ShowAll { get { return Translate("S64ShowAll"); } }
		public string S64SelectMedication { get { return Translate("S64SelectMedication"); } }
		public string S64ShowingAll { get { return Translate("S64ShowingAll"); } }
		/// <summary>
		/// This is the only formatting method outside S61, and its arguments fill placeholders
		/// exactly as in those methods.
		/// </summary>
		public string S64ShowingInteractionsFor(params object[] args) { return string.Format(Translate("S64ShowingInteractionsFor"), args); }
		public string S64ViewHandledInteractions { get { return Translate("S64ViewHandledInteractions"); } }
		public string S65Title { get { return Translate("S65Title"); } }
		/// <summary>
		/// The S65 column headers are separate keys for each column, including both medicine name
		/// columns.
		/// </summary>
		public string S65ColumnActive { get { return Translate("S65ColumnActive"); } }
		public string S65ColumnMedicine1Name { get { return Translate("S65ColumnMedicine1Name"); } }
		public string S65ColumnMedicine2Name { get { return Translate("S65ColumnMedicine2Name"); } }
		public string S65ColumnTreatmentName { get { return Translate("S65ColumnTreatmentName"); } }
		public string S65Close { get { return Translate("S65Close"); } }
		public string S65Save { get { return Translate("S65Save"); } }
		public string S65Treatments { get { return Translate("S65Treatments"); } }
		public string S65Interactions { get { return Translate("S65Interactions"); } }
		public string S65ShowInactiveRecords { get { return Translate("S65ShowInactiveRecords"); } }
		
	}
}
