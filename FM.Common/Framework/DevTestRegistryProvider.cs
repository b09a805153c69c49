/*
 * Exposes developer and test switches, all read from one fixed subkey under HKEY_LOCAL_MACHINE
 * through the base class helpers. Nothing is cached: every property access queries the registry
 * again, so a changed value takes effect on the next read.
 */
namespace FM.Common.Framework
{
	using System;

	public class DevTestRegistryProvider : RegistryProviderBase, IDevTestRegistryProvider
	{
		private readonly string registryKey;

		public DevTestRegistryProvider()
		{
			// Full path including the hive name, which the base class splits at the first
			// backslash to choose the hive.
			registryKey = @"HKEY_LOCAL_MACHINE\Software\Torsaria\eResept Forskrivningsmodul\DevTest";
		}

		public bool UseFixedClock
		{
			get
			{
				// True only when the value is a DWORD equal to 1; a missing key or value gives
				// false.
				return GetBooleanValue(registryKey, "UseFixedClock");
			}
		}

		public DateTime FixedClock
		{
			get
			{
				return GetDateTime(registryKey, "FixedClock", DateTime.MinValue);
			}
		}

		public bool LogConditionValidationDetailInS15
		{
			get
			{
				return GetBooleanValue(registryKey, "LogConditionValidationDetailInS15");
			}
		}

		public string LogConditionValidationDetailPathAndFileName
		{
			get
			{
				return GetStringValue(registryKey, "LogConditionValidationDetailPathAndFileName");
			}
		}

		public bool LogEpjApiTimingInformation
		{
			get
			{
				return GetBooleanValue(registryKey, "LogEpjApiTimingInformation");
			}
		}

		public string EpjApiTimingInformationFilename
		{
			get
			{
				return GetStringValue(registryKey, "EpjApiTimingInformationFilename");
			}
		}

		public bool LogEpjApiXml
		{
			get
			{
				return GetBooleanValue(registryKey, "LogEpjApiXml");
			}
		}

		public string EpjApiXmlLogDirectory
		{
			get
			{
				return GetStringValue(registryKey, "EpjApiXmlLogDirectory");
			}
		}

		public bool DisableSmartcardSigning
		{
			get
			{
				return GetBooleanValue(registryKey, "DisableSmartcardSigning");
			}
		}
	}
}
