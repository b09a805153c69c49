/*
 * Holds string constants naming view-model properties, each equal to the constant's own name, plus
 * a set that groups the names counting as actions. Code can test a changed property name against
 * Actions instead of comparing it with each constant in turn.
 */
using System.Collections.Generic;

namespace FM.Client.ViewModel.HelperClasses.S09
{
	public static class PropertyNames
	{
		public const string DetailsVisible = "DetailsVisible";
		public const string NeedsHandling = "NeedsHandling";
		public const string WillNeedHandling = "WillNeedHandling";
		public const string Undoing = "Undoing";
		public const string Stopping = "Stopping";
		public const string Recalling = "Recalling";
		public const string Adding = "Adding";
		public const string Updating = "Updating";
		public const string ActionDone = "ActionDone";
		public const string Accepting = "Accepting";
        public const string Rejecting = "Rejecting";
		public const string ShowExternalDetails = "ShowExternalDetails";
		public const string ShowLocalDetails = "ShowLocalDetails";
		public const string Linking = "Linking";
		public const string ShowLocalWarnings = "ShowLocalWarnings"; 
		public const string ShowExternalWarnings = "ShowExternalWarnings";
		public const string UndoRenewing = "UndoRenewing";
		public const string UndoDraft = "UndoDraft";
		public const string UndoNew = "UndoNew";
		public const string Removing = "Removing";
		public const string AcceptingCreateResept = "AcceptingCreateResept";
		public const string RejectingCreateResept = "RejectingCreateResept";
		public const string AcceptingRenewResept = "AcceptingRenewResept";

		/// <summary>
		/// Actions holds 17 of the 23 names. DetailsVisible, NeedsHandling, WillNeedHandling,
		/// UndoRenewing, UndoDraft and UndoNew are left out, so a membership test returns false for
		/// them. The set uses the default string comparer, so matching is exact and case-sensitive.
		/// </summary>
		public static readonly HashSet<string> Actions = new HashSet<string>
		{
			Stopping,
			Undoing,
			Recalling,
			Adding,
			Updating,
			ActionDone,
			Accepting,
			Rejecting,
			ShowExternalDetails,
			ShowLocalDetails,
			Linking,
			ShowLocalWarnings,
			ShowExternalWarnings,
			Removing,
			AcceptingCreateResept,
			RejectingCreateResept,
			AcceptingRenewResept
		};
	}
}
