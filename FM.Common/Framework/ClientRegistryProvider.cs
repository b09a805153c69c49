namespace FM.Common.Framework
{
	using System;

	/// <summary>
	/// Reads the client's settings from the registry: the application servers to connect to and the
	/// logging and translate switches under the local machine's Client key, and the last known
	/// white and black lists of servers under the current user's Client key. Lists are stored as
	/// one string with the addresses separated by ';'.
	/// </summary>
	public class ClientRegistryProvider : RegistryProviderBase, IClientRegistryProvider
	{
		private const string MachineClientKey = BaseRegistryKeyLocalMachine + "Client";
		private const string UserClientKey = BaseRegistryKeyCurrentUser + "Client";

		public string[] ServerAddresses
		{
			get { return SplitList(GetStringValue(MachineClientKey, "ServerAddresses")); }
		}

		public string[] ServerWhiteList
		{
			get { return SplitList(GetStringValue(UserClientKey, "ServerWhiteList")); }
			set { SetStringValue(UserClientKey, "ServerWhiteList", JoinList(value)); }
		}

		public string[] ServerBlackList
		{
			get { return SplitList(GetStringValue(UserClientKey, "ServerBlackList")); }
			set { SetStringValue(UserClientKey, "ServerBlackList", JoinList(value)); }
		}

		public bool EnableClientLogging
		{
			get { return GetBooleanValue(MachineClientKey, "EnableClientLogging"); }
		}

		public bool IsInTranslateMode
		{
			get { return GetBooleanValue(UserClientKey, "TranslateMode"); }
		}

		public void UpdateTitleBarText(string titleBarText)
		{
			SetStringValue(UserClientKey, "TitleBarText", titleBarText);
		}

		private static string[] SplitList(string value)
		{
			return string.IsNullOrEmpty(value)
				? new string[0]
				: value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private static string JoinList(string[] values)
		{
			return values == null ? string.Empty : string.Join(";", values);
		}
	}
}
