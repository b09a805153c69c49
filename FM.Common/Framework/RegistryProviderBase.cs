/*
 * Reads and writes registry values from paths written as hive name, backslash, subkey. The view is
 * chosen once in the constructor and each accessor resolves its path through GetRegistryKey,
 * returning the caller's default when the key or value is absent.
 */
namespace FM.Common.Framework
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Microsoft.Win32;

	[SuppressMessage("ReSharper", "StyleCop.SA1402", Justification = "This file does not have anything suitable for adding in another file. And then the justification would not be explanatory.")]
	public class RegistryProviderBase
	{
		protected const string RelativeRegistryKey = @"Software\Torsaria\eResept Forskrivningsmodul\";
		protected const string BaseRegistryKeyLocalMachine = @"HKEY_LOCAL_MACHINE\Software\Torsaria\eResept Forskrivningsmodul\";
		protected const string BaseRegistryKeyCurrentUser = @"HKEY_CURRENT_USER\Software\Torsaria\eResept Forskrivningsmodul\";

		private readonly RegistryView registryView;
		/// <summary>
		/// Lookup is case-sensitive, so a lowercase hive prefix is not recognized and reads return
		/// their defaults.
		/// </summary>
		private readonly Dictionary<string, RegistryHive> nameToHive =
			new Dictionary<string, RegistryHive>
			{
					{ "HKEY_CLASSES_ROOT", RegistryHive.ClassesRoot },
					{ "HKEY_CURRENT_CONFIG", RegistryHive.CurrentConfig },
					{ "HKEY_CURRENT_USER", RegistryHive.CurrentUser },
					{ "HKEY_LOCAL_MACHINE", RegistryHive.LocalMachine },
					{ "HKEY_USERS", RegistryHive.Users }
			};

		public RegistryProviderBase()
		{
			// Prefers the 64-bit view, then the 32-bit one, keeping whichever already contains
			// RelativeRegistryKey under HKEY_LOCAL_MACHINE; if neither does, the process default
			// view is used.
			registryView = RegistryView.Registry64;
			if (RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView).OpenSubKey(RelativeRegistryKey) == null)
			{
				registryView = RegistryView.Registry32;
				if (RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView).OpenSubKey(RelativeRegistryKey) == null)
				{
					registryView = RegistryView.Default;
				}
			}
		}

		protected string GetStringValue(string key, string valueName, string defaultValue = null)
		{
			var regKey = GetRegistryKey(key, false);
			if (regKey == null)
			{
				return defaultValue;
			}

			var result = regKey.GetValue(valueName, null) ?? defaultValue;
			// Non-string values go through ToString, so a DWORD 5 comes back as "5".
			return result == null ? null : result.ToString();
		}

		protected void SetStringValue(string key, string valueName, string value)
		{
			// Creates the subkey when missing and opens it writable; the path must start with a
			// known hive name.
			var regKey = GetRegistryKey(key, true);
			regKey.SetValue(valueName, value);
		}

		protected int GetIntegerValue(string key, string valueName, int defaultValue = 0)
		{
			var regKey = GetRegistryKey(key, false);
			if (regKey == null)
			{
				return defaultValue;
			}

			var result = regKey.GetValue(valueName, null);
			// Only DWORD values, which arrive as int, count; a string "1" gives the default.
			return result is int ? (int)result : defaultValue;
		}

		protected bool GetBooleanValue(string key, string valueName, bool defaultValue = false)
		{
			// int.MinValue marks an absent value, so the default applies only then; any stored
			// number other than 1, such as 0 or 2, gives false.
			var intValue = GetIntegerValue(key, valueName, int.MinValue);
			return (intValue == 1) || ((intValue == int.MinValue) && defaultValue);
		}

		protected DateTime GetDateTime(string key, string valueName, DateTime defaultValue)
		{
			var result = defaultValue;
			var regKey = GetRegistryKey(key, false);
			if (regKey == null)
			{
				return defaultValue;
			}

			// Only string values are parsed, using the current culture; when parsing fails,
			// TryParse leaves result at DateTime.MinValue rather than the default.
			var resultRaw = regKey.GetValue(valueName, defaultValue);
			if (resultRaw is string)
			{
				DateTime.TryParse((string)resultRaw, out result);
			}

			return result;
		}

		private RegistryKey GetRegistryKey(string key, bool createIfMissing)
		{
			RegistryKey regKey = null;
			// Splits at the first backslash only, e.g. HKEY_CURRENT_USER\Software\A gives hive
			// HKEY_CURRENT_USER and subkey Software\A; a path without a backslash yields null.
			var split = key.Split(new[] { '\\' }, 2);
			if (split.Length == 2)
			{
				var hiveName = split[0];
				var subKeyPath = split[1];
				RegistryHive hive;
				if (nameToHive.TryGetValue(hiveName, out hive))
				{
					var baseKey = RegistryKey.OpenBaseKey(hive, registryView);
					regKey = createIfMissing ? baseKey.CreateSubKey(subKeyPath) : baseKey.OpenSubKey(subKeyPath);
				}
			}

			return regKey;
		}
	}
}
