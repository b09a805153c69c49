using Valmebex.Diagnostics.Tracing;
using Valmebex.Resources.Messages;
using System;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Threading;

namespace Valmebex.Common
{
    public class I18N
    {
        /// <summary>
        /// gets the registry setting indicating which locale the product should use, if any, then
        /// uses the locale set above to set the .net resource manager thread's display language, which will
        /// cause it to find the resource file for the appropriate language.
        /// 
        /// note: to be more thorough here we should maybe also adjust regional settings such as currency, 
        /// time, decimals, etc.  That would require us to query the regional settings
        /// and set them appropriately as well.
        /// </summary>
        public static void NlsInitialize()
        {
            Tm.TraceEnter(Tm.TraceFm);
            try
            {
                RegistryUtils regUtils = new RegistryUtils();
                string localeOverride = regUtils.LocaleOverride;
                string overrideLocale = null;
                if (!string.IsNullOrEmpty(localeOverride))
                {
                    // Only the ten three-letter codes below are mapped. Any other non-empty
                    // override leaves overrideLocale null, and new CultureInfo(null) throws, which
                    // the catch at the end of this method turns into a trace, so the rest of the
                    // diagnostics are skipped.
                    switch (localeOverride.ToLowerInvariant())
                    {
                        case "deu":
                            overrideLocale = "de-DE";
                            break;
                        case "enu":
                            overrideLocale = "en-US";
                            break;
                        case "esp":
                            overrideLocale = "es-ES";
                            break;
                        case "fra":
                            overrideLocale = "fr-FR";
                            break;
                        case "ita":
                            overrideLocale = "it-IT";
                            break;
                        case "jpn":
                            overrideLocale = "ja-JP";
                            break;
                        case "kor":
                            overrideLocale = "ko-KR";
                            break;
                        case "ptb":
                            overrideLocale = "pt-BR";
                            break;
                        case "chs":
                            overrideLocale = "zh-CN";
                            break;
                        case "cht":
                            overrideLocale = "zh-TW";
                            break;
                    }
                    // set default culture from registry.
                    FmString.Culture = new CultureInfo(overrideLocale);

                    // set current thread's values to agree with registry.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(overrideLocale);
                    // Both the formatting culture and the UI culture are set, so dates and numbers
                    // follow the override as well as the resource lookup. This only affects the
                    // calling thread; threads started later keep the process defaults.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(overrideLocale);
                }

                CultureInfo baseCulture = null;
                CultureInfo uiCulture = CultureInfo.CurrentUICulture;
                CultureInfo instCulture = CultureInfo.InstalledUICulture;
                // When no override was applied, FmString.Culture may still hold a value set
                // earlier in the process, and that value is preferred over the thread's own
                // culture for the traces below.
                if ( null != FmString.Culture )
                {
                    baseCulture = FmString.Culture;
                }
                else
                {
                    baseCulture = CultureInfo.CurrentCulture;
                }
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "Current culture (formatting) - name: {0}, description: {1}, lcid: {2}, Abbreviation: {3}",
                        new object[]
                        {
                        baseCulture.Name,
                        baseCulture.NativeName,
                        baseCulture.LCID,
                        baseCulture.ThreeLetterWindowsLanguageName
                        });
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "Current UI culture (display) - name: {0}, description: {1}, lcid: {2}, Abbreviation: {3}",
                        new object[]
                        {
                        uiCulture.Name,
                        uiCulture.NativeName,
                        uiCulture.LCID,
                        uiCulture.ThreeLetterWindowsLanguageName
                        });
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "System culture - name: {0}, description: {1}, lcid: {2}, Abbreviation: {3}",
                        new object[]
                        {
                        instCulture.Name,
                        instCulture.NativeName,
                        instCulture.LCID,
                        instCulture.ThreeLetterWindowsLanguageName
                        });
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "Default encoding name: {0} code page {1} windows code page {2}",
                        new object[]
                        {
                        Encoding.Default.EncodingName,
                        Encoding.Default.CodePage,
                        Encoding.Default.WindowsCodePage
                        });
                // The ANSI code page of a culture can differ from Encoding.Default, which follows
                // the system code page. Tracing both helps explain garbled text when the override
                // and the machine locale disagree.
                Encoding enc = Encoding.GetEncoding(baseCulture.TextInfo.ANSICodePage);
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "System (ANSI) encoding name: {0} code page {1} windows code page {2}",
                        new object[] 
                        {
                        enc.EncodingName,
                        enc.CodePage,
                        enc.WindowsCodePage
                        });
                Encoding encUi = Encoding.GetEncoding(uiCulture.TextInfo.ANSICodePage);
                Tm.TraceInformation(
                        Tm.TraceFm,
                        "System (ANSI) UI encoding name: {0} code page {1} windows code page {2}",
                        new object[] 
                        {
                        encUi.EncodingName,
                        encUi.CodePage,
                        encUi.WindowsCodePage
                        });

                // This reads a resource through FmString, so the trace shows whether the satellite
                // assembly for the chosen UI culture was actually found.
                Tm.TraceInformation(
                    Tm.TraceFm,
                    "Translated test message: {0}",
                    new object[]
                    {
                    FmString.NlsLocaleTestMessage
                    });
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            Tm.TraceReturn(Tm.TraceFm);
        }

        /// <summary>
        /// This list must stay in step with the switch statements in NlsInitialize,
        /// GetFixedWidthFontName, GetMsiTransform and NlsLookupString. A code accepted here but
        /// missing from one of those yields a null culture, font or transform there. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public static bool IsValidLanguageName(string threeLetterWindowsLanguageName)
        {
            bool bValid = false;

            switch (threeLetterWindowsLanguageName.ToLowerInvariant())
            {
                case "cht":
                case "deu":
                case "enu":
                case "esp":
                case "fra":
                case "ita":
                case "jpn":
                case "kor":
                case "ptb":
                case "chs":
                    {
                        bValid = true;
                        break;
                    }
                default:
                    {
                        bValid = false;
                        break;
                    }
            }

            return ( bValid );
        }

        /// <summary>
        /// returns the name of the font, if any, that should be selected as the font to use for edit boxes and similar
        /// constructs that display a fixed-width font in a ui.
        /// </summary>
        /// <param name="fontHeight">on the way in it's the default font height to use. on return it may be updated to the
        /// specific font height to use.</param>
        /// <returns></returns>
        public static string GetFixedWidthFontName(ref int fontHeight)
        {
            string language = GetThreeLetterWindowsLanguageNameForUI();
            string fontFaceName = null;

            // The language comes from GetThreeLetterWindowsLanguageNameForUI, which falls back to
            // "enu" for unknown codes, so one of these cases normally matches. If none does,
            // fontFaceName stays null and fontHeight keeps the caller's value.
            switch (language.ToLowerInvariant())
            {
                case "cht":
                case "deu":
                case "enu":
                case "esp":
                case "fra":
                case "ita":
                case "kor":
                case "chs":
                case "ptb":
                    {
                        fontFaceName = "Courier New";
                        fontHeight = 10;
                        break;
                    }

                // the only one that needs the system font
                case "jpn":
                    {
                        fontFaceName = "MS Shell Dlg";
                        fontHeight = 12;
                        break;
                    }
            }

            return ( fontFaceName );
        }

        /// <summary>
        /// returns the 3-letter windows name of the culture that should be used for displaying numerical values, dates, times, currency, etc.
        /// </summary>
        /// <returns></returns>
        public static string GetThreeLetterWindowsLanguageNameForFormatting()
        {
            RegistryUtils regUtils = new RegistryUtils();
            string localeOverride = regUtils.LocaleOverride;
            string language = null;
            // A registry override takes precedence over the thread culture. It is returned in
            // whatever case it was stored, although the checks below compare case-insensitively.
            if (!string.IsNullOrEmpty(localeOverride))
            {
                language = localeOverride;
            }
            else
            {
                language = Thread.CurrentThread.CurrentCulture.ThreeLetterWindowsLanguageName.ToLowerInvariant();
            }

            // Some locales return esn instead of esp.  deal.
            if (language.Trim().ToLowerInvariant().Equals("esn"))
            {
                language = "esp";
            }
            // Assume enu if invalid
            if (!IsValidLanguageName(language))
            {
                // This happens if user selects "English (United States)" from the "Format:" dropdown in Windows 7 Region control panel.
                Tm.TraceError(Tm.TraceFm, 1, string.Format("Invalid locale: {0}. Setting to eng.", language));
                language = "enu";
            }

            return ( language );
        }

        /// <summary>
        /// returns the 3-letter windows name of the culture that should be used for gui text.
        /// </summary>
        /// <returns></returns>
        public static string GetThreeLetterWindowsLanguageNameForUI()
        {
            RegistryUtils regUtils = new RegistryUtils();
            string localeOverride = regUtils.LocaleOverride;
            string language = null;

            if (!string.IsNullOrEmpty(localeOverride))
            {
                language = localeOverride;
            }
            else
            {
                // This reads CurrentUICulture rather than CurrentCulture, so the display language
                // and the formatting language can differ when no override is set. For example,
                // English text can appear with German number formats.
                language = Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName.ToLowerInvariant();
            }

            // Some locales return esn instead of esp.  deal.
            if (language.Trim().ToLowerInvariant().Equals("esn"))
            {
                language = "esp";
            }
            // Assume enu if invalid
            if (!IsValidLanguageName(language))
            {
                // This happens if user selects "English (United States)" from the "Format:" dropdown in Windows 7 Region control panel.
                Tm.TraceError(Tm.TraceFm, 1, string.Format("Invalid locale: {0}. Setting to eng.", language));
                language = "enu";
            }


            return ( language );
        }

        public static string GetMsiTransform(string threeLetterWindowsLanguageName)
        {
            string transformName = null;

            // The transform names are the decimal Windows LCIDs of the same cultures that
            // NlsLookupString maps to, for example "deu" gives de-DE and 1031.mst. An unsupported
            // code returns null.
            switch (threeLetterWindowsLanguageName.ToLowerInvariant())
            {
                case "cht":
                    {
                        transformName = "1028.mst";
                        break;
                    }
                case "deu":
                    {
                        transformName = "1031.mst";
                        break;
                    }
                case "enu":
                    {
                        transformName = "1033.mst";
                        break;
                    }
                case "esp":
                    {
                        transformName = "1034.mst";
                        break;
                    }
                case "fra":
                    {
                        transformName = "1036.mst";
                        break;
                    }
                case "ita":
                    {
                        transformName = "1040.mst";
                        break;
                    }
                case "jpn":
                    {
                        transformName = "1041.mst";
                        break;
                    }
                case "kor":
                    {
                        transformName = "1042.mst";
                        break;
                    }
                case "ptb":
                    {
                        transformName = "1046.mst";
                        break;
                    }
                case "chs":
                    {
                        transformName = "2052.mst";
                        break;
                    }
            }

            return ( transformName );
        }

        /// <summary>
        /// Returns a short date string for the given date time using the system's default
        /// culture to derive the actual format.  The short date string is a zero-padded
        /// date string that can be consumed by both .net and command line tools.
        ///
        /// Example for english culture: "MM/dd/yyyy"
        /// Example for german culture: "dd/MM/yyyy"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetPaddedShortDate(System.DateTime dateTime)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // CreateSpecificCulture turns a neutral culture into a specific one, for example "de"
            // becomes "de-DE", so that a full DateTimeFormat is available. If that throws, the
            // invariant culture is used, and its short date pattern "MM/dd/yyyy" falls into the
            // mmddyyyy branch.
            if ((ci.CultureTypes & CultureTypes.NeutralCultures) == CultureTypes.NeutralCultures)
            {
                try
                {
                    // When running as a service, the culture retrieved by Thread.CurrentThread.CurrentCulture may be
                    // of type CultureTypes.NeutralCultures with Name = "" and EnglishName = "Invariant Language (Invariant Country)".
                    // This can cause exceptions when CreateSpecificCulture is called, so fall back to the
                    // invariant culture in that case.

                    ci = CultureInfo.CreateSpecificCulture(ci.Name);
                }
                catch
                {
                    ci = CultureInfo.InvariantCulture;
                }
            }
            return ( GetPaddedShortDate(ci, dateTime) );
        }

        /// <summary>
        /// Returns a short date string for the given date time using the specified
        /// culture to derive the actual format.  The short date string is a zero-padded
        /// date string that can be consumed by both .net and command line tools.
        ///
        /// Example for english culture: "MM/dd/yyyy"
        /// Example for german culture: "dd/MM/yyyy"
        /// </summary>
        /// <param name="ci"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetPaddedShortDate(CultureInfo ci, System.DateTime dateTime)
        {
            string retStr = null;

            try
            {
                // Lower-casing makes 'M' (month) and 'm' (minute) look the same, so the letter
                // positions below give only the relative order of day, month and year. Separators
                // and zero-padding from the culture are discarded.
                string shortDatePattern = ci.DateTimeFormat.ShortDatePattern.ToLowerInvariant();
                DateFormat format = DateFormat.invalid;
                int d = shortDatePattern.IndexOf('d');
                int m = shortDatePattern.IndexOf('m');
                int y = shortDatePattern.IndexOf('y');
                // Day first always selects ddmmyyyy, even when the year comes after the month.
                // Worked example: "dd.MM.yyyy" gives d=0, m=3 and y=6, so the result is
                // "25/01/2010" with slashes. That is why the German example in the summary shows
                // slashes rather than dots.
                if ( ( ( -1 == d ) || ( -1 == m ) || ( -1 == y ) ) )
                {
                    format = DateFormat.invalid;
                }
                else if ( ( d < m ) )
                {
                    format = DateFormat.ddmmyyyy;
                }
                else if ( ( y < m ) )
                {
                    format = DateFormat.yyyymmdd;
                }
                else if ( ( ( m < d ) && ( d < y ) ) )
                {
                    format = DateFormat.mmddyyyy;
                }
                else
                {
                    format = DateFormat.invalid;
                }
                switch (format)
                {
                    case DateFormat.invalid:
                        {
                            // feed the fm.models.base logger
                            Tm.TraceError
                            (
                                Tm.TraceFm,
                                1,
                                string.Format
                                (
                                    "Invalid date format {0}, culture {1}",
                                    shortDatePattern,
                                    ci.Name
                                )
                            );

                            // and do something sane
                            retStr = string.Format(ci, shortDatePattern, dateTime);
                            break;
                        }
                    case DateFormat.ddmmyyyy:
                        {
                            // The invariant culture is used so that the '/' in the format stays a
                            // literal slash. A culture-specific date separator is not substituted,
                            // which keeps the output stable for command line tools.
                            retStr = string.Format(CultureInfo.InvariantCulture, "{0:dd/MM/yyyy}", dateTime);
                            break;
                        }
                    case DateFormat.mmddyyyy:
                        {
                            retStr = string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", dateTime);
                            break;
                        }
                    case DateFormat.yyyymmdd:
                        {
                            // Yes, this is slash instead of periods for japanese
                            retStr = string.Format(CultureInfo.InvariantCulture, "{0:yyyy/MM/dd}", dateTime);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
                retStr = null;
            }

            // The result is null only if an exception was thrown. An invalid pattern still returns
            // the best-effort string built above.
            return ( retStr );
        }

        /// <summary>
        /// These values describe only the order of day, month and year. The separators are chosen
        /// by each caller.
        /// </summary>
        private enum DateFormat
        {
            invalid = 0,
            ddmmyyyy = 1,
            mmddyyyy = 2,
            yyyymmdd = 3
        }

        /// <summary>
        /// Returns a short date pattern without year using the system's default
        /// culture to derive the actual format.  The pattern is a zero-padded
        /// date pattern that can be consumed by both .net and command line tools.
        ///
        /// Example for english culture: "MM/dd"
        /// Example for german culture: "dd.MM"
        /// </summary>
        /// <returns></returns>
        public static string GetPaddedShortShortDatePattern()
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            if ((ci.CultureTypes & CultureTypes.NeutralCultures) == CultureTypes.NeutralCultures)
            {
                try
                {
                    // See comment for the similar code in GetPaddedShortDate method.

                    ci = CultureInfo.CreateSpecificCulture(ci.Name);
                }
                catch
                {
                    ci = CultureInfo.InvariantCulture;
                }
            }

            return ( GetPaddedShortShortDatePattern(ci) );
        }

        /// <summary>
        /// Returns a short date pattern without year using the specified
        /// culture to derive the actual format.  The pattern is a zero-padded
        /// date pattern that can be consumed by both .net and command line tools.
        ///
        /// Example for english culture: "MM/dd"
        /// Example for german culture: "dd.MM"
        /// </summary>
        /// <param name="ci"></param>
        /// <returns></returns>
        public static string GetPaddedShortShortDatePattern(CultureInfo ci)
        {
            // "dd/MM" is also the result when the pattern is invalid or an exception is thrown.
            string shortDatePattern = "dd/MM";
            string shortDatePatternFinal = shortDatePattern;

            try
            {
                // The German dot is chosen from the formatting language, which comes from the
                // override or the thread culture, not from the ci passed in. If the two disagree,
                // the order follows ci but the separator follows the language.
                string language = GetThreeLetterWindowsLanguageNameForFormatting().ToLowerInvariant();

                string fullShortDatePattern = ci.DateTimeFormat.ShortDatePattern.ToLowerInvariant();
                DateFormat format = DateFormat.invalid;
                int d = fullShortDatePattern.IndexOf('d');
                int m = fullShortDatePattern.IndexOf('m');
                int y = fullShortDatePattern.IndexOf('y');
                if ( ( ( -1 == d ) || ( -1 == m ) || ( -1 == y ) ) )
                {
                    format = DateFormat.invalid;
                }
                else if ( ( d < m ) )
                {
                    format = DateFormat.ddmmyyyy;
                }
                else if ( ( y < m ) )
                {
                    format = DateFormat.yyyymmdd;
                }
                else if ( ( ( m < d ) && ( d < y ) ) )
                {
                    format = DateFormat.mmddyyyy;
                }
                else
                {
                    format = DateFormat.invalid;
                }
                switch (format)
                {
                    case DateFormat.invalid:
                        {
                            // feed the fm.models.base logger
                            Tm.TraceError
                            (
                                Tm.TraceFm,
                                1,
                                string.Format
                                (
                                    "Invalid date format {0}, culture {1}",
                                    fullShortDatePattern,
                                    ci.Name
                                )
                            );

                            // and leave the default pattern in place
                            break;
                        }
                    case DateFormat.ddmmyyyy:
                        {
                            if (language.Equals("deu"))
                            {
                                // Worked example: "dd/MM" becomes "dd.MM" for "deu". Every other
                                // day-first culture keeps the slash.
                                shortDatePatternFinal = shortDatePattern.Replace('/', '.');
                            }
                            else
                            {
                                shortDatePatternFinal = shortDatePattern;
                            }

                            break;
                        }
                    // Yes, this is slash instead of periods for japanese
                    case DateFormat.yyyymmdd:
                    // The year-first order is reduced to month then day, so with no year shown
                    // both year-first and month-first cultures get "MM/dd".
                    case DateFormat.mmddyyyy:
                        {
                            shortDatePatternFinal = "MM/dd";
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                shortDatePatternFinal = "dd/MM";
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( shortDatePatternFinal );
        }

        /// <summary>
        /// Returns the short date pattern of the system's default
        /// culture.  This is frequently used to show dates
        /// in the current locale.
        ///
        /// Example for english culture: "M/d/yyyy"
        /// Example for german culture: "dd.MM.yyyy"
        /// </summary>
        /// <returns></returns>
        public static string GetShortDatePattern()
        {
            string shortDatePattern = "M/d/yyyy";
            string shortDateFormat = shortDatePattern;
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;

            if ((ci.CultureTypes & CultureTypes.NeutralCultures) == CultureTypes.NeutralCultures)
            {
                try
                {
                    // See comment for the similar code in GetPaddedShortDate method.

                    ci = CultureInfo.CreateSpecificCulture(ci.Name);
                }
                catch
                {
                    ci = CultureInfo.InvariantCulture;
                }
            }
            try
            {
                shortDateFormat = ci.DateTimeFormat.ShortDatePattern;
            }
            catch (Exception e)
            {
                shortDateFormat = "M/d/yyyy";
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( shortDateFormat );
        }

        /// <summary>
        /// Returns a short time format string for the given date time.  The short
        /// time string is a zero-padded date string that can be consumed by both
        /// .net and command line tools.
        ///
        /// Example for all cultures: "HH:mm"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetPaddedShortTime(System.DateTime dateTime)
        {
            return ( string.Format(CultureInfo.InvariantCulture, "{0:HH:mm}", dateTime) );
        }

        /// <summary>
        /// Returns a short time format string including seconds for the given date time.  The short
        /// time string is a zero-padded date string that can be consumed by both
        /// .net and command line tools.
        ///
        /// Example for all cultures: "HH:mm:ss"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetPaddedShortTimeWithSecond(System.DateTime dateTime)
        {
            return (string.Format(CultureInfo.InvariantCulture, "{0:HH:mm:ss}", dateTime));
        }

        /// <summary>
        /// returns a short timespan string for the given pair of date times
        /// 
        /// an example timespan string would be "03:41" (3 hours, 41 minutes)
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static string GetPaddedShortTimeSpan(System.DateTime start, System.DateTime end)
        {
            string retStr = null;

            try
            {
                // if end is before start, assume the time span 
                // represents a timeframe that crosses the midnight boundary and
                // add a day to the end.
                if ( 0 > end.CompareTo(start) )
                {
                    // Only one day is added, so a span that wraps past midnight is assumed to be
                    // shorter than 24 hours. For example, start 22:30 and end 01:15 gives "02:45".
                    end = end.AddDays(1);
                }

                // compose a timespan report for this pair of dates in HH:MM format
                retStr = string.Format(end.Subtract(start).ToString("hh\\:mm"));
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( retStr );
        }

        /// <summary>
        /// returns a padded short date and time string for the given date time.
        /// </summary>
        /// <returns></returns>
        public static string GetPaddedShortDateTime(System.DateTime dt)
        {
            // The date follows the thread culture's order, while the time is always 24-hour
            // invariant, for example "25/01/2010 13:30".
            return ( string.Format("{0} {1}", GetPaddedShortDate(dt), GetPaddedShortTime(dt)) );
        }

        /// <summary>
        /// Returns a padded short date and time string for the given date time including seconds. 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetPaddedShortDateTimeWithSecond(System.DateTime dt)
        {
            return (string.Format("{0} {1}", GetPaddedShortDate(dt), GetPaddedShortTimeWithSecond(dt)));
        }

        /// <summary>
        /// determines whether or not the user is running on ENU product or not.
        /// </summary>
        /// <returns></returns>
        public static bool EnglishLocale()
        {
            string language = GetThreeLetterWindowsLanguageNameForUI();
            // This compares the UI language, not the formatting language. Unknown UI languages
            // already map to "enu", so they count as English here.
            return ( language.Trim().ToLowerInvariant().Equals("enu") );
        }

        /// <summary>
        /// takes in a resource name string of the format 'FmString.RESOURCENAME'
        /// and returns the resource with that name (if any) for the current ui
        /// </summary>
        /// <param name="fmstring"></param>
        /// <returns></returns>
        public static string NlsLookupFmString(string fmstring)
        {
            string message = null;
            try
            {
                // Only names with exactly one dot are looked up, and only the part after the dot
                // is used. "Other.Name" finds the same resource as "FmString.Name". A null
                // argument is caught by the empty catch and reported as not found.
                string[] s = fmstring.Split('.');
                if ( 2 == s.Length )
                {
                    message = FmString.ResourceManager.GetString(s[1]);
                }
            }
            catch ( Exception )
            {
            }

            if ( null == message )
            {
                // The caller always gets text back, never null. The not-found message is not
                // translated.
                message = string.Format("{0} not found in message table.", fmstring);
            }

            return ( message );
        }

        /// <summary>
        /// returns the message text (if any) for the given message in the given language.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="languageIdentifier"></param>
        /// <returns></returns>
        public static string NlsLookupString(string message, string languageIdentifier)
        {
            string culture = string.Empty;

            // Unlike NlsInitialize, an unknown code falls back to en-US here instead of failing. A
            // null identifier still throws.
            switch (languageIdentifier.ToLowerInvariant())
            {
                case "deu":
                        culture = "de-DE"; 
						break;
                case "enu":
				        culture = "en-US";
						break;
                case "esp":
				        culture = "es-ES";
						break;
                case "fra":
				        culture = "fr-FR";
						break;
                case "ita":
				        culture = "it-IT";
						break;
                case "jpn":
				        culture = "ja-JP";
						break;
                case "kor":
				        culture = "ko-KR";
						break;
                case "ptb":
				        culture = "pt-BR";
						break;
                case "chs":
				        culture = "zh-CN";
						break;
                case "cht":
				        culture = "zh-TW";
						break;
				default:
				        culture = "en-US";
						break;
            }
            CultureInfo ci = new CultureInfo(culture);

            // This can return null when the resource is missing from both the requested culture
            // and the neutral resources.
            return ( FmString.ResourceManager.GetString(message, ci) );
        }

        /// <summary>
        /// returns the system culture that should be used for formatting data
        /// </summary>
        /// <returns></returns>
        private static CultureInfo GetSystemCultureInfo()
        {
            // ensure the current culture is set appropriately for the user's preferences since that's what gets used to derive the
            // various formats the ui should employ.
            GetThreeLetterWindowsLanguageNameForFormatting();

            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            if ((ci.CultureTypes & CultureTypes.NeutralCultures) == CultureTypes.NeutralCultures)
            {
                try
                {
                    // See comment for the similar code in GetPaddedShortDate method.

                    ci = CultureInfo.CreateSpecificCulture(ci.Name);
                }
                catch
                {
                    ci = CultureInfo.InvariantCulture;
                }
            }

            return ( ci );
        }

        public static string GetSystemShortDateFormat
            (
            DateTime dateTime
            )
        {
            return ( GetSystemShortDateFormat(GetSystemCultureInfo(), dateTime));
        }

        /// <summary>
        /// Returns a system short time format string for the given date time,
        /// using the system culture's short time pattern.
        ///
        /// Example: "9:14 PM"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetSystemShortTimeFormat(System.DateTime dateTime)
        {
            return ( GetSystemShortTimeFormat(GetSystemCultureInfo(), dateTime) );
        }

        /// <summary>
        /// Returns a system long time format string for the given date time,
        /// using the system culture's long time pattern.
        ///
        /// Example: "9:14:15 PM"
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetSystemLongTimeFormat(System.DateTime dateTime)
        {
            return (GetSystemLongTimeFormat(GetSystemCultureInfo(), dateTime));
        }

        /// <summary>
        /// Returns a formatted number string for the given value based on the system's current regional settings.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetSystemNumberFormat(ulong value)
        {
            return (GetSystemNumberFormat(GetSystemCultureInfo(), value));
        }
        /// <summary>
        /// Returns a formatted number string for the given value based on the system's current regional settings.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetSystemNumberFormat(double value)
        {
            return (GetSystemNumberFormat(GetSystemCultureInfo(), value));
        }
        /// <summary>
        /// The name says time, but the value is a number. "N2" always gives two decimals with the
        /// culture's group separator, for example 1234.456 becomes "1,234.46" for en-US.
        /// </summary>
        private static string GetSystemNumberFormat(CultureInfo ci, double value)
        {
            string formattedTime = null;
            try
            {
                formattedTime
                    = string.Format
                    (
                        ci,
                        "{0:N2}",
                        value
                    );
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
                formattedTime = null;
            }

            return ( formattedTime );
        }

        private static string GetSystemNumberFormat(CultureInfo ci, ulong value)
        {
            string formattedTime = null;
            try
            {
                // "N0" groups digits without decimals. For example, 1234567 becomes "1.234.567"
                // for de-DE.
                formattedTime
                    = string.Format
                    (
                        ci,
                        "{0:N0}",
                        value
                    );
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
                formattedTime = null;
            }

            return ( formattedTime );
        }

        /// <summary>
        /// This function takes in a string that represents a number AND displays that 
        /// number as a string in the format dictated by the user's locale setting.
        /// for example, if the user's number settings use a comma as the decimal indicator
        /// and a period as the thousand indicator, the string "1234.45", passed
        /// in as a parameter will be returned as a string value of "1.234,45".
        /// </summary>
        /// <param name="originalValue"></param>
        /// <returns></returns>
        public static string FormatStringBasedNumber(string originalValue, bool isDouble = false)
        {
            string formattedValue = null;
            string returnValue = originalValue;

            if (!string.IsNullOrWhiteSpace(originalValue))
            {
                try
                {
                    if (isDouble)
                    {
                        // Parsing uses the invariant culture, while output uses the system culture.
                        // The input is expected with '.' as the decimal separator, as in "1234.45".
                        formattedValue = I18N.GetSystemNumberFormat(double.Parse(originalValue, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        // Negative or fractional input makes ulong.Parse throw. The exception is
                        // traced and the original string is returned unchanged.
                        formattedValue = I18N.GetSystemNumberFormat(ulong.Parse(originalValue));
                    }
                    
                    // Null, empty or whitespace input is returned as given, with no parsing.
                    if (formattedValue != null)
                    {
                        returnValue = formattedValue;
                    }                    
                }
                catch (Exception e)
                {
                    Tm.TraceException(Tm.TraceFm, e);

                    // return the original value if something went wrong
                    return returnValue;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a system short '3/3/2009 9:14 PM' string for the given date time. 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSystemShortDateTimeFormat(System.DateTime dt)
        {
            // If either half fails it formats as an empty string, so the result can be a lone date
            // or a lone time next to a space.
            return ( string.Format("{0} {1}", GetSystemShortDateFormat(dt), GetSystemShortTimeFormat(dt)) );
        }

        /// <summary>
        /// Returns a system short '3/3/2009 9:14:15 PM' string for the given date time. 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetSystemLongDateTimeFormat(System.DateTime dt)
        {
            return (string.Format("{0} {1}", GetSystemShortDateFormat(dt), GetSystemLongTimeFormat(dt)));
        }

        private static string GetSystemShortDateFormat
            (
            CultureInfo ci, 
            DateTime dateTime
            )
        {
            string formattedTime = null;
            try
            {
                // pull out the current system's short date format
                string shortDateFormat = ci.DateTimeFormat.ShortDatePattern;

                // format the time using the system's culture rules of how short date
                // should be displayed.
                formattedTime
                    = dateTime.ToString
                    (
                        shortDateFormat, 
                        ci
                    );
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
                formattedTime = null;
            }

            return ( formattedTime );
        }

        private static string GetSystemShortTimeFormat(CultureInfo ci, System.DateTime dateTime)
        {
            string formattedTime = null;
            try
            {
                // pull out the current system's short time format
                string shortTimeFormat = ci.DateTimeFormat.ShortTimePattern;

                // format the time using the system's culture rules of how short time
                // should be displayed.
                formattedTime
                    = dateTime.ToString
                    (
                        shortTimeFormat,
                        ci
                    );
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
                formattedTime = null;
            }

            return ( formattedTime );
        }

        private static string GetSystemLongTimeFormat(CultureInfo ci, System.DateTime dateTime)
        {
            string formattedTime = null;
            try
            {
                // pull out the current system's long time format
                string shortTimeFormat = ci.DateTimeFormat.LongTimePattern;

                // format the time using the system's culture rules of how long time
                // should be displayed.
                formattedTime
                    = dateTime.ToString
                    (
                        shortTimeFormat,
                        ci
                    );
            }
            catch (Exception e)
            {
                Tm.TraceException(Tm.TraceFm, e);
                formattedTime = null;
            }

            return ( formattedTime );
        }

        /// <summary>
        /// Returns a short time format ("hh:mmtt", "HH:mm", etc.) string for the given date time base on NLS setting.The short time
        /// format string is a zero-padded date string that can be consumed by both .net and command line tools.
        /// </summary>
        /// <param name="nls">The NLS setting containing the preferred time format.</param>
        /// <param name="dt">The date time that need to be formatted.</param>
        /// <returns>string, the formatted time string.</returns>
        /// <example>"01:30PM", this is the formatted text if TimeFormat is 4.</example>
        public static string GetNlsShortTimeFormat(NlsSettings nls, DateTime dt)
        {
            string timeFormat = "HH:mm";
            string localTimeStr = "";

            try
            {
                // A null NlsSettings gives an empty string rather than an exception, as does any
                // failure while formatting.
                if ( null == nls )
                {
                    return ( "" );
                }

                // Acquire the preferred time format.
                switch (String.IsNullOrEmpty(nls.TimeFormat) ? nls.DefaultTimeFormat : nls.TimeFormat)
                {
                    case "1":
                        timeFormat = "HH:mm";
                        break;
                    case "2":
                        timeFormat = "HH,mm";
                        break;
                    case "3":
                        timeFormat = "HH.mm";
                        break;
                    case "4":
                        // "tt" uses the invariant AM and PM designators because of the culture
                        // passed below. For example, 13:30 gives "01:30PM" with no space.
                        timeFormat = "hh:mmtt";
                        break;
                    default:
                        timeFormat = "HH:mm";
                        break;
                }

                // Formatted the date time.
                localTimeStr = dt.ToString(timeFormat, CultureInfo.InvariantCulture);
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( localTimeStr );
        }

        /// <summary>
        /// Returns a long time format ("hh:mm:sstt", "HH:mm:ss", etc.) string for the given date time base on NLS setting.The long time
        /// format string is a zero-padded date string that can be consumed by both .net and command line tools.
        /// </summary>
        /// <param name="nls">The NLS setting containing the preferred time format.</param>
        /// <param name="dt">The date time that need to be formatted.</param>
        /// <returns>string, the formatted time string.</returns>
        /// <example>Function returns "13:30:12" when TimeFormat is 1. </example>
        public static string GetNlsLongTimeFormat(NlsSettings nls, DateTime dt)
        {
            string timeFormat = "HH:mm:ss";
            string localTimeStr = "";

            try
            {
                if ( null == nls )
                {
                    return ( "" );
                }

                // Acquire the preferred time format.
                switch (String.IsNullOrEmpty(nls.TimeFormat) ? nls.DefaultTimeFormat : nls.TimeFormat)
                {
                    case "1":
                        timeFormat = "HH:mm:ss";
                        break;
                    case "2":
                        timeFormat = "HH,mm,ss";
                        break;
                    case "3":
                        timeFormat = "HH.mm.ss";
                        break;
                    case "4":
                        timeFormat = "hh:mm:sstt";
                        break;
                    default:
                        timeFormat = "HH:mm:ss";
                        break;
                }

                // Formatted the date time.
                localTimeStr = dt.ToString(timeFormat, CultureInfo.InvariantCulture);
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( localTimeStr );
        }

        /// <summary>
        /// Returns a short date format ("M/d/yyyy", "yyyy-M-d", etc.) string for the given date time base on NLS setting.
        /// </summary>
        /// <param name="nls">The NLS setting containing the preferred date format.</param>
        /// <param name="dt">The date time that need to be formatted.</param>
        /// <returns>string, the formatted date string.</returns>
        /// <example>"1/25/2010", this is the formatted text if DateFormat is 1.</example>
        public static string GetNlsShortDateFormat(NlsSettings nls, DateTime dt)
        {
            // In .NET, "yyy" pads the year to at least three digits, so with four-digit years it
            // prints the same as "yyyy". For example, 25 Jan 2010 gives "1/25/2010".
            string dateFormat = "M/d/yyy";
            string localDateStr = "";

            try
            {
                if ( null == nls )
                {
                    return ( "" );
                }

                // Acquire the preferred date format.
                switch (String.IsNullOrEmpty(nls.DateFormat) ? nls.DefaultDateFormat : nls.DateFormat)
                {
                    case "1":
                        dateFormat = "M/d/yyy";
                        break;
                    case "2":
                        dateFormat = "d-M-yyyy";
                        break;
                    case "3":
                        dateFormat = "yyyy-M-d";
                        break;
                    case "4":
                        dateFormat = "d.M.yyyy";
                        break;
                    case "5":
                        dateFormat = "yyyy.M.d";
                        break;
                    case "6":
                        dateFormat = "yyyy/M/d";
                        break;
                    case "7":
                        dateFormat = "d/M/yyyy";
                        break;
                    default:
                        dateFormat = "M/d/yyy";
                        break;
                }

                // Formatted the date time.
                localDateStr = dt.ToString(dateFormat, CultureInfo.InvariantCulture);
            }
            catch ( Exception e )
            {
                Tm.TraceException(Tm.TraceFm, e);
            }

            return ( localDateStr );
        }
    }
}
