/*
 * Wraps the Windows registry for the program's settings. Typed properties read and write named
 * values at fixed key paths through private Get and Set helpers. Public routines delete keys or
 * values, list a key's values, read multi-string values, look for an entry in one such value, and
 * register file types. The constructor makes sure the mmc subkey exists under HKEY_LOCAL_MACHINE,
 * because Registry.GetValue returns the caller's default only when a value is missing from a key
 * that exists. Every helper traces and swallows exceptions: getters then return their default, and
 * setters leave the registry unchanged.
 */
using System;
using System.Collections.Generic;
using Fm.Diagnostics.Tracing;
using Fm.Resources.Messages;
using Microsoft.Win32;

namespace Valmebex.Common
{
    /// <summary>
    /// This class handles reading and writing of the Registry.
    /// </summary>
    public class RegistryUtils
    {
        #region Fields

        // Mapi Keys
        const string _mapiKey64bitEx2013 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Clients\Mail\ExchangeMAPI";
        const string _mapiKey64bitEx2016 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Clients\Mail\Microsoft Outlook";

        // IBM FlashCopy Manager Keys
        const string _fmMmcSubKey = @"software\ibm\flashcopymanager\currentversion\mmc";
        /// <summary>
        /// _fmMmcSubKey is relative to Registry.LocalMachine, as CreateKeysIfNeeded needs. The Full
        /// form carries the hive prefix that the static Registry.GetValue and SetValue use to
        /// choose the root key.
        /// </summary>
        const string _fmMmcSubKeyFull = @"HKEY_LOCAL_MACHINE\software\ibm\flashcopymanager\currentversion\mmc";

        // IBM FlashCopy Manager Values
        const string _pruningEnabledManagedCapacityHistory = @"PruningEnabledManagedCapacityHistory";
        const string _pruningEnabledScheduledTaskHistory = @"PruningEnabledScheduledTaskHistory";
        const string _daysToKeepManagedCapacityHistory = @"DaysToKeepManagedCapacityHistory";
        const string _daysToKeepScheduledTaskHistory = @"DaysToKeepScheduledTaskHistory";
        const string _autoStartConfigurationWizardLocal = @"AutoStartConfigurationWizardLocal";
        const string _autoStartConfigurationWizardExchangeMR = @"AutoStartConfigurationWizardExchangeMR";
        const string _autoStartConfigurationWizardTsm = @"AutoStartConfigurationWizardTsm";
        const string _autoStartWelcomeScreen = @"AutoStartWelcomeScreen";
        const string _bypassFailedRequirements = @"BypassFailedRequirements";
        const string _tracingEnabled = @"TracingEnabled";
        const string _tracingDetailed = @"TracingDetailed";
        const string _tracingElapsed = @"TracingElapsed";
        const string _localeOverride = @"LocaleOverride";
        const string _mmcTimeoutValue = @"TimeoutValue";
        const string _mountRWCopyWarning = @"MountRWCopyWarning";
        const string _doNotConfigureSqlVss = @"DoNotConfigureSqlVss";

        // IBM Spectrum Protect Plus Keys
        const string _sppKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\IBM\Spectrum Protect Plus\Agent";

        // IBM Spectrum Protect Plus Values
        const string _sppGranularRestoreConfigurationWarning = @"SppGranularRestoreConfigurationWarning";

        // IBM Spectrum Protect File Type Associations

        const string _tsmdbVal = "tsmdb";

        /// <summary>
        /// Each extension key below gets _tsmdbVal as its default value, which points it to this
        /// class key. The class key holds the description, the NoOpen value and the DefaultIcon
        /// subkey.
        /// </summary>
        const string _tsmdbKey = @"HKEY_CLASSES_ROOT\tsmdb";
        const string _tsmdbIcon = @"HKEY_CLASSES_ROOT\tsmdb\DefaultIcon";
        const string _tsmdbIconName = @"\favicon.ico";
        const string _tsmdbNoOpen = "NoOpen";

        const string _Lock = @"HKEY_CLASSES_ROOT\.Lock";
        const string _TsmFmDb = @"HKEY_CLASSES_ROOT\.TsmFmDb";
        const string _SaveDb = @"HKEY_CLASSES_ROOT\.SaveDb";
        const string _sav = @"HKEY_CLASSES_ROOT\.sav";
        const string _TsmCacheDB = @"HKEY_CLASSES_ROOT\.TsmCacheDB";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.  Creates the FM Registry keys if they do not exist.
        /// </summary>
        public RegistryUtils()
        {
            // A failure is only traced. The object is still usable, and its getters fall back as
            // the helpers describe.
            if (!CreateKeysIfNeeded(_fmMmcSubKey))
                Tm.TraceError(Tm.TraceFm, 0, "Unable to create key: {0}", _fmMmcSubKey);
        }

        #endregion

        #region Mapi and ADSM Files Properties

        public string Mapi32DllNameEx2013
        {
            // A missing key and a missing value both end up as an empty string, not null, because
            // Convert.ToString maps the null result to "".
            get { return GetValueString(_mapiKey64bitEx2013, "DLLPathEx", null); }
        }

        public string Mapi32DllNameEx2016
        {
            get { return GetValueString(_mapiKey64bitEx2016, "DLLPathEx", null); }
        }

        #endregion

        #region IBM FlashCopy Manager

        public string LocaleOverride
        {
            get { return GetValueString(_fmMmcSubKeyFull, _localeOverride, null); }
            set
            {
                SetValueString(_fmMmcSubKeyFull, _localeOverride, value);
            }
        }

        public bool TracingEnabled
        {
            // The default is used only when the key exists and the value does not. A bool is
            // stored as DWord 1 or 0.
            get { return GetValueBoolean(_fmMmcSubKeyFull, _tracingEnabled, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _tracingEnabled, value);
            }
        }

        public bool TracingDetailed
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _tracingDetailed, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _tracingDetailed, value);
            }
        }

        public bool TracingElapsed
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _tracingElapsed, false); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _tracingElapsed, value);
            }
        }

        public bool BypassFailedRequirements
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _bypassFailedRequirements, false); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _bypassFailedRequirements, value);
            }
        }

        public bool AutoStartConfigurationWizardLocal
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardLocal, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardLocal, value);
            }
        }

        public bool AutoStartConfigurationWizardExchangeMR
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardExchangeMR, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardExchangeMR, value);
            }
        }

        public bool AutoStartConfigurationWizardTsm
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardTsm, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _autoStartConfigurationWizardTsm, value);
            }
        }

        public bool AutoStartWelcomeScreen
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _autoStartWelcomeScreen, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _autoStartWelcomeScreen, value);
            }
        }

        public bool PruningEnabledManagedCapacityHistory
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _pruningEnabledManagedCapacityHistory, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _pruningEnabledManagedCapacityHistory, value);
            }
        }

        public bool PruningEnabledScheduledTaskHistory
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _pruningEnabledScheduledTaskHistory, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _pruningEnabledScheduledTaskHistory, value);
            }
        }

        public int DaysToKeepManagedCapacityHistory
        {
            // Stored as a DWord. For example, a stored 30 reads back as 30, and when the key
            // exists but the value does not, the result is 60.
            get { return GetValueInt(_fmMmcSubKeyFull, _daysToKeepManagedCapacityHistory, 60); }
            set
            {
                SetValueInt(_fmMmcSubKeyFull, _daysToKeepManagedCapacityHistory, value);
            }
        }

        public int DaysToKeepScheduledHistory
        {
            get { return GetValueInt(_fmMmcSubKeyFull, _daysToKeepScheduledTaskHistory, 60); }
            set
            {
                SetValueInt(_fmMmcSubKeyFull, _daysToKeepScheduledTaskHistory, value);
            }
        }

        public int MmcTimeoutValue
        {
            // Reads 300 when the value is absent from an existing key.
            get { return GetValueInt(_fmMmcSubKeyFull, _mmcTimeoutValue, 300); }
            set
            {
                SetValueInt(_fmMmcSubKeyFull, _mmcTimeoutValue, value);
            }
        }

        public bool MountRWCopyWarning
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _mountRWCopyWarning, true); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _mountRWCopyWarning, value);
            }
        }

        public bool DoNotConfigureSqlVss
        {
            get { return GetValueBoolean(_fmMmcSubKeyFull, _doNotConfigureSqlVss, false); }
            set
            {
                SetValueBoolean(_fmMmcSubKeyFull, _doNotConfigureSqlVss, value);
            }
        }

        public bool SppGranularRestoreConfigurationWarning
        {
            // This property uses _sppKey, which the constructor does not create. If that key is
            // absent, Registry.GetValue returns null and Convert.ToBoolean turns it into false.
            get { return GetValueBoolean(_sppKey, _sppGranularRestoreConfigurationWarning, true); }
            set
            {
                SetValueBoolean(_sppKey, _sppGranularRestoreConfigurationWarning, value);
            }
        }

        #endregion

        #region Utility Routines

        /// <summary>
        /// Opens the subkey read-only just to test that it exists, and creates it only if that open
        /// returned null.
        /// </summary>
        private bool CreateKeysIfNeeded(string keyName)
        {
            bool rc = false;
            RegistryKey key = null;
            try
            {
                // Does it exist?
                key = Registry.LocalMachine.OpenSubKey(keyName);

                // No, then create it
                if (key == null)
                    key = Registry.LocalMachine.CreateSubKey(keyName);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            finally
            {
                // rc becomes true only if a handle was obtained, whether opened or created. An
                // exception such as denied access leaves key null, so the result is false.
                if (null != key)
                {
                    key.Close();
                    rc = true;
                }
            }
            return (rc);
        }

        private static string GetValueString(string keyName, string valueName, string defaultValue)
        {
            string value = defaultValue;
            try
            {
                // Registry.GetValue returns defaultValue only when the key exists but lacks the
                // value. A missing key yields null.
                value = Convert.ToString(Registry.GetValue(keyName, valueName, defaultValue));
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return value;
        }

        private void SetValueString(string keyName, string valueName, string value)
        {
            try
            {
                Registry.SetValue(keyName, valueName, value, RegistryValueKind.String);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
        }

        private static bool GetValueBoolean(string keyName, string valueName, bool defaultValue)
        {
            bool value = defaultValue;
            try
            {
                // Convert.ToBoolean turns a stored DWord into a bool (1 gives true, 0 gives false)
                // and also accepts the strings "True" and "False". A string such as "1" throws
                // FormatException and leaves the default, and null from a missing key gives false.
                value = Convert.ToBoolean(Registry.GetValue(keyName, valueName, defaultValue));
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return value;
        }

        private void SetValueBoolean(string keyName, string valueName, bool value)
        {
            try
            {
                // With RegistryValueKind.DWord the bool is converted to 1 or 0 before it is
                // stored, which is the form GetValueBoolean reads back.
                Registry.SetValue(keyName, valueName, value, RegistryValueKind.DWord);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
        }

        private static int GetValueInt(string keyName, string valueName, int defaultValue)
        {
            int value = defaultValue;
            try
            {
                // A stored string such as "120" converts to 120. Null from a missing key converts
                // to 0, and non-numeric text throws and leaves the default.
                value = Convert.ToInt32(Registry.GetValue(keyName, valueName, defaultValue));
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return value;
        }

        private void SetValueInt(string keyName, string valueName, int value)
        {
            try
            {
                Registry.SetValue(keyName, valueName, value, RegistryValueKind.DWord);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
        }

        public void DeleteKey(string keyName)
        {
            RegistryKey mainkey = Registry.LocalMachine;
            try
            {
                // The path is relative to HKEY_LOCAL_MACHINE. DeleteSubKey throws if the subkey is
                // missing or still has subkeys, and that is only traced.
                mainkey.DeleteSubKey(keyName);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            finally
            {
                mainkey.Close();
            }
        }

        public void DeleteValue(RegistryKey rootKey, string keyName, string valueName)
        {
            RegistryKey key = null;
            try
            {
                // Opened writable because DeleteValue needs write access. A missing subkey does
                // nothing, while a missing value makes DeleteValue throw, which is traced.
                key = rootKey.OpenSubKey(keyName, true);
                if (key != null)
                    key.DeleteValue(valueName);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
        }

        public Dictionary<string, string> GetValues(RegistryKey rootKey, string keyName)
        {
            // Stays empty when the subkey is missing or cannot be opened.
            var returnValue = new Dictionary<string, string>();
            RegistryKey key = rootKey;
            try
            {
                key = key.OpenSubKey(keyName);
                if (key != null)
                {
                    var valueNames = key.GetValueNames();
                    foreach (var valueName in valueNames)
                    {
                        // Each value is flattened with ToString: a DWord 1 becomes "1", and a
                        // multi-string becomes its array type name. A set default value appears
                        // under the empty-string name.
                        returnValue.Add(valueName, key.GetValue(valueName).ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            finally
            {
                if (key != null)
                    key.Close();
            }
            return returnValue;
        }

        public static string[] GetValuesMultiString(string keyName, string valueName)
        {
            string[] returnValue = null;
            try
            {
                var value = GetValueHelper(keyName, valueName);
                if (value != null)
                {
                    // The as cast gives null for any value that is not a multi-string, such as a
                    // plain string value.
                    returnValue = value as string[];
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return returnValue;
        }

        /// <summary>
        /// The second argument is passed to Registry.GetValue as the value name. Null comes back
        /// when the key or value is absent or the read fails.
        /// </summary>
        public static object GetValueHelper(string key, string subKey)
        {
            object returnValue = null;
            try
            {
                returnValue = Registry.GetValue(key, subKey, null);
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return returnValue;
        }

        /// <summary>
        /// Determines if the IBM Spectrum Protect Snapshot Agent for Windows (LVSA) is installed by checking the "Upperfilters" entry
        /// </summary>
        /// <returns>true if installed and false if not</returns>
        public static bool LvsaIsInstalled()
        {
            bool returnValue = false;
            try
            {
                // The value is a string array, so check it for "tsmlvsa"
                string[] value = GetValuesMultiString(@"hkey_local_machine\System\CurrentControlSet\Control\Class\{71A27CDD-812A-11D0-BEC7-08002BE2092F}", "UpperFilters");
                if (value != null)
                {
                    foreach (string item in value)
                    {
                        // Entries are trimmed and lowercased before the comparison, so " TsmLvsa "
                        // matches.
                        if (item.Trim().ToLowerInvariant().Equals("tsmlvsa"))
                        {
                            returnValue = true;
                            break;
                        }
                    }
                }
               
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
            return returnValue;
        }

        
        /// <summary>
        /// Registers the ADSM file types
        /// </summary>
        public static void RegisterADSMFileTypes()
        {
            try
            {
                // The writes run in order, so if one throws, for example without write rights to
                // HKEY_CLASSES_ROOT, the rest are skipped.
                Registry.SetValue(_Lock, "", _tsmdbVal);
                Registry.SetValue(_TsmFmDb, "", _tsmdbVal);
                Registry.SetValue(_TsmCacheDB, "", _tsmdbVal);
                Registry.SetValue(_sav, "", _tsmdbVal);
                Registry.SetValue(_SaveDb, "", _tsmdbVal);
                // The class key's default value is the type description, built by formatting a
                // resource string.
                Registry.SetValue(_tsmdbKey, "", string.Format(FmString.AdsmSysFileType, "IBM Spectrum Protect"));
                Registry.SetValue(_tsmdbKey, _tsmdbNoOpen, "");
                // The folder path is joined with a name that starts with a backslash. For example,
                // C:\client becomes C:\client\favicon.ico.
                Registry.SetValue(_tsmdbIcon, "", Folders.BAClientFolder + _tsmdbIconName); 
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }
        }
        #endregion
    }

   
}
