/*
 * Manages the seven per-weekday dose fields, the week dose (AKUkeDose) and the INR field of the AK
 * dosing mode, where "?" marks an unspecified dose. A day edit goes through UpdateAkValues, which
 * pushes a "?" forward to every later day of the seven-day window starting at AKDosingDato,
 * recomputes the week dose through UpdateUkeDose, and refreshes the repeat option and the
 * missing-dose message. When updatingFromWeekDose is set, data runs the other way:
 * UpdateAkDailyDosingValues spreads the week dose over the days. Day and week-dose validation each
 * pair a bool check with a message builder running the same chain of tests, so the message names
 * the first rule that failed. The isUpdatingAkDosingTotal, isUpdatingAkDosingPartial,
 * isUpdatingAkDosingUnspecified and isUpdatingAkInr flags are shared state: while a flag that a
 * method checks is set, that method does nothing, which stops the property writes made here from
 * re-running the same updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Windows;
using FM.Client.Framework;
using FM.Common.Utilities;
using System.Collections;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.Utilities;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Fills NoDefinedDosing with a message saying where the defined dosing ends. Nothing
        /// happens without AKDosingDato, and when no day in the window is "?" the property keeps
        /// its current value, which is why UpdateAkValues clears it before calling this.
        /// </summary>
        private void UpdateUnspecifiedDosingDescription()
        {
            if (AKDosingDato.HasValue)
            {
                if (StopDate.HasValue)//If StopDate, this is very simple:
                {
                    // "%d.%M" gives day and month without leading zeros, e.g. 5 March becomes
                    // "5.3". Both the start day and the stop day are named, so no scan for a
                    // missing dose is needed.
                    NoDefinedDosing = I18N.S15AkDosingWithStopDate(
                        GetDayOfTheWeekDescription(AKDosingDato.Value).ToLower(),
                        AKDosingDato.Value.ToString("%d.%M"),
                        GetDayOfTheWeekDescription(StopDate.Value).ToLower(),
                        StopDate.Value.ToString("%d.%M"));
                }
                else//No stop date, so just go through the 7 days till we find a missing dose, if any
                {
                    DateTime dt = AKDosingDato.Value;

                    bool found = false;
                    // Walks the seven dates from the start date in calendar order, so the first
                    // "?" hit is the earliest missing dose, e.g. start on a Wednesday with
                    // Thursday "?" stops at index 1. dt keeps that date after the break; the value
                    // set before the loop is overwritten on the first pass.
                    for (int index = 0; index < 7; index++)
                    {
                        dt = AKDosingDato.Value.AddDays(index);
                        if ((dt.DayOfWeek == DayOfWeek.Sunday && AKSonValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Monday && AKManValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Tuesday && AKTirsValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Wednesday && AKOnsValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Thursday && AKTorsValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Friday && AKFreValue == "?") ||
                            (dt.DayOfWeek == DayOfWeek.Saturday && AKLorValue == "?"))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Uses the full date with year, unlike the short day.month form used when
                        // a stop date is set.
                        NoDefinedDosing = I18N.S15NoDefinedDosing(GetDayOfTheWeekDescription(dt).ToLower(), dt.ToString("dd.MM.yyyy"));
                    }
                }
            }
        }

        /// <summary>
        /// Needs AKDosingDato set, since its Value is read. Walks the window from the start date:
        /// the first day already holding value only marks the starting point, every later day in
        /// the window is overwritten with value, and days before that match keep their doses.
        /// Example: start Thursday, value "?", Saturday "?": Thursday and Friday stay as they are,
        /// Sunday to Wednesday become "?". If no day holds value, nothing changes.
        /// </summary>
        private void SetAllRemainingDaysWithValue(string value)
        {
            bool somethingFound = false;
            for (int index = 0; index < 7; index++)
            {
                DateTime dt = AKDosingDato.Value.AddDays(index);
                if (dt.DayOfWeek == DayOfWeek.Sunday && (somethingFound || AKSonValue == value))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKSonValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Monday && ((somethingFound || AKManValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKManValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Tuesday && ((somethingFound || AKTirsValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKTirsValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Wednesday && ((somethingFound || AKOnsValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKOnsValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Thursday && ((somethingFound || AKTorsValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKTorsValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Friday && ((somethingFound || AKFreValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKFreValue = value; }
                }
                else if (dt.DayOfWeek == DayOfWeek.Saturday && ((somethingFound || AKLorValue == value)))
                {
                    if (!somethingFound) { somethingFound = true; }
                    else { AKLorValue = value; }
                }
            }
        }

        /// <summary>
        /// Spreads a "?" to every later day and then recomputes the week dose. Only "?" changes day
        /// values; any other value goes straight to UpdateUkeDose.
        /// </summary>
        private void SetAllRemainingWeekDaysToUnspecified(string value, bool updatingFromWeekDose)
        {
            if (isUpdatingAkDosingUnspecified == false)
            {
                // Set while day values are written, so a nested call here does nothing, and
                // UpdateAkValues, UpdateUkeDose and UpdateAkDailyDosingValues also return early
                // meanwhile.
                this.isUpdatingAkDosingUnspecified = true;
                if (value == "?")
                {
                    bool somethingFound = false;
                    //if same day is unspecified, then mark next day as unspecified as well...
                    if (!AKDosingDato.HasValue)
                    {
                        // Without a start date the order is fixed Monday to Sunday: once a day is
                        // "?", every day after it becomes "?". Monday is only read, since no day
                        // comes before it in this order.
                        if (AKManValue == "?") { somethingFound = true; }
                        if ((AKTirsValue == "?") || somethingFound) { AKTirsValue = "?"; somethingFound = true; }
                        if ((AKOnsValue == "?") || somethingFound) { AKOnsValue = "?"; somethingFound = true; }
                        if ((AKTorsValue == "?") || somethingFound) { AKTorsValue = "?"; somethingFound = true; }
                        if ((AKFreValue == "?") || somethingFound) { AKFreValue = "?"; somethingFound = true; }
                        if ((AKLorValue == "?") || somethingFound) { AKLorValue = "?"; somethingFound = true; }
                        if ((AKSonValue == "?") || somethingFound) { AKSonValue = "?"; }
                    }
                    else
                    {
                        // With a start date, the order follows the window from AKDosingDato
                        // instead.
                        SetAllRemainingDaysWithValue(value);
                    }
                }
                // Cleared before UpdateUkeDose, which returns early while this flag is set.
                this.isUpdatingAkDosingUnspecified = false;
                UpdateUkeDose(true, updatingFromWeekDose);
            }
        }
        
        /// <summary>
        /// Runs only in AK mode and when no update is already in progress. Order matters: the "?"
        /// is spread and the week dose recomputed before the repeat option and message are derived
        /// from the resulting day values.
        /// </summary>
        private void UpdateAkValues(string value, bool updatingFromWeekDose)
        {
            if (IsInAKMode && this.isUpdatingAkDosingUnspecified == false && this.isUpdatingAkDosingTotal == false && this.isUpdatingAkDosingPartial == false)
            {
                if (updatingFromWeekDose && value == "?")
                {
                    this.isUpdatingAkDosingTotal = true;
                    // A "?" week dose makes every day "?"; isUpdatingAkDosingTotal keeps the
                    // recomputation methods idle while the seven fields are written.
                    if (AKUkeDose == "?")
                    {
                        AKManValue = AKTirsValue = AKOnsValue = AKTorsValue = AKFreValue = AKSonValue = AKLorValue = "?";
                    }
                    this.isUpdatingAkDosingTotal = false;
                }                
                this.SetAllRemainingWeekDaysToUnspecified(value, updatingFromWeekDose);
                // Repeating is allowed by default and switched off, and unchecked, when any dose
                // is unspecified or the stop date cuts the seven-day window short.
                CanRepeatAkDosing = true;
                // Cleared so that the description call below leaves it null when no day is
                // missing.
                NoDefinedDosing = null;
                if (HasUnspecifiedAkDosing() || StopDateIsWithinAkDosing())
                {
                    CanRepeatAkDosing = false;
                    IsCheckedRepeatAkDosing = false;
                }
                UpdateUnspecifiedDosingDescription();
                // Notifications are raised with isUpdatingAkDosingTotal set, so any reentry into
                // UpdateAkValues, UpdateUkeDose or UpdateAkDailyDosingValues during them returns
                // early.
                this.isUpdatingAkDosingTotal = true;
                RaiseAkDayDosingPropertyChange();
                this.isUpdatingAkDosingTotal = false;
            }
        }

        /// <summary>
        /// True when the stop date lies in the half-open window from the start date up to, but not
        /// including, start + 7 days; e.g. start 1 March gives true for 1 to 7 March and false for
        /// 8 March. False if either date is missing.
        /// </summary>
        private bool StopDateIsWithinAkDosing()
        {
            return StopDate.HasValue && AKDosingDato.HasValue && StopDate.Value < AKDosingDato.Value.AddDays(7) && StopDate.Value >= AKDosingDato.Value;
        }

        /// <summary>
        /// Returns false only when relevantDay holds a concrete dose but comes after an earlier "?"
        /// in the window from AKDosingDato, so a concrete dose may not follow an unspecified one.
        /// Returns true without a start date or when no day is specified. Example: start Monday,
        /// Monday 1, Tuesday "?", Wednesday 2: Wednesday gives false, while Monday gives true
        /// because it comes before the "?".
        /// </summary>
        bool UnspecifiedAkDosingIsValid(DayOfWeek relevantDay)
        {

            if (AtLeastOneAkDosingIsSpecified() && AKDosingDato.HasValue)
            {
                bool somethingFound = false;
                //if same day is unspecified, then mark next day as unspecified as well...
                for (int index = 0; index < 7; index++)
                {
                    DateTime dt = AKDosingDato.Value.AddDays(index);
                    // Once a "?" has been seen, every later day enters its branch; the first "?"
                    // day itself passes the inner check because its own value is "?".
                    if (dt.DayOfWeek == DayOfWeek.Sunday && (AKSonValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Sunday && AKSonValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Monday && (AKManValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Monday && AKManValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Tuesday && (AKTirsValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Tuesday && AKTirsValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }

                    }
                    else if (dt.DayOfWeek == DayOfWeek.Wednesday && (AKOnsValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Wednesday && AKOnsValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Thursday && (AKTorsValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Thursday && AKTorsValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Friday && (AKFreValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Friday && AKFreValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Saturday && (AKLorValue == "?" || somethingFound))
                    {
                        if (relevantDay == DayOfWeek.Saturday && AKLorValue != "?")
                        {
                            return false;
                        }
                        else
                        {
                            somethingFound = true;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the same tests in the same order as GetAkDosingDayErrorMessage, so the message
        /// shown for a day matches the first check that fails here; both must change together.
        /// </summary>
        bool AkDayDosingIsValid(DayOfWeek relevantDay, string value)
        {
            if (IsMissingValue(value))
                return false;

            // Fails every day while no day has a dose, so the rule is reported on each field.
            if (!AtLeastOneAkDosingIsSpecified())
                return false;

            if (!IsStringOrValidFraction(value))
                return false;

            if (!IsValidUnspecifiedDosing(value))
                return false;

            // The decimal-character test is skipped for values containing "?".
            if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                return false;

            if (!UnspecifiedAkDosingIsValid(relevantDay))
                return false;

            return true;
        }

        /// <summary>
        /// Returns null when every check passes; the first failing check picks the message.
        /// </summary>
        string GetAkDosingDayErrorMessage(DayOfWeek relevantDay, string value)
        {
            if (IsMissingValue(value))
            {
                switch (relevantDay)
                {
                    case DayOfWeek.Sunday:
                        return I18N.S15SonValueMandatory;
                    case DayOfWeek.Monday:
                        return I18N.S15ManValueMandatory;
                    case DayOfWeek.Tuesday:
                        return I18N.S15TirValueMandatory;
                    case DayOfWeek.Wednesday:
                        return I18N.S15OnsValueMandatory;
                    case DayOfWeek.Thursday:
                        return I18N.S15TorValueMandatory;
                    case DayOfWeek.Friday:
                        return I18N.S15FreValueMandatory;
                    // The default branch covers Saturday.
                    default:
                        return I18N.S15LorValueMandatory;
                }
            }
            else if (!AtLeastOneAkDosingIsSpecified())
                return I18N.S15OneDayMustHaveDosing;
            else if (!IsStringOrValidFraction(value))
                return I18N.S15DosingNotAValidMultiple(AkDosingFraction);
            else if (!IsValidUnspecifiedDosing(value))
                return I18N.S15UnspecifiedDosingNotAllowed;
            else if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                return I18N.S15InvalidNumberFormat;
            else if (!UnspecifiedAkDosingIsValid(relevantDay))
                return I18N.S15InvalidDosingAfterUnspecifiedDay;

            return null;
        }

        bool AkUkeDoseIsValid(string value)
        {
            // Side effect on every validation: a "?" week dose disables and clears the stop date;
            // any other value enables it again.
            if (StopDateEnabled && value == "?")
            {
                StopDateEnabled = false;
                StopDate = null;
            }
            else if (StopDateEnabled == false && value != "?")
            {
                StopDateEnabled = true;
            }
            // With the week dose disabled, any value counts as valid.
            if (AKUkeDoseEnabled)
            {
                if (IsMissingValue(value))
                    return false;
                if (!IsStringOrValidFraction(value))
                    return false;
                if (!IsValidUnspecifiedDosing(value))
                    return false;
                if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same chain as AkUkeDoseIsValid, without its enabled check or stop-date side effect.
        /// </summary>
        string GetAkUkeDoseErrorMessage(string value)
        {
            if (IsMissingValue(value))
                return I18N.S15UkeDoseMandatory;
            else if (!IsStringOrValidFraction(value))
                return I18N.S15DosingNotAValidMultiple(AkDosingFraction);
            else if (!IsValidUnspecifiedDosing(value))
                return I18N.S15UnspecifiedDosingNotAllowed;
            else if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                return I18N.S15InvalidNumberFormat;

            return null;
        }

        /// <summary>
        /// A "?" INR is refused when IsRenewing is true and PrescriptionBeingEdited is false; after
        /// that the same unspecified-dose and decimal checks as for day values apply.
        /// </summary>
        private string GetAkInrErrorMessage(string value)
        {
            if (IsMissingValue(value))
                return I18N.S15InrMandatory;
            else if (!PrescriptionBeingEdited && IsRenewing && IsUnspecifiedDosing(value))
                return I18N.S15InrUnspecifiedWhenRenewing;
            else if (!IsValidUnspecifiedDosing(value))
                return I18N.S15UnspecifiedDosingNotAllowed;
            else if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                return I18N.S15InvalidNumberFormat;

            return null;
        }

        private string GetDayOfTheWeekDescription(DateTime date)
        {
            // Returns the full localized day name; the empty default stays only for a DayOfWeek
            // value outside the seven named ones.
            string str = "";
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    str = I18N.S15SundayFull;
                    break;
                case DayOfWeek.Monday:
                    str = I18N.S15MondayFull;
                    break;
                case DayOfWeek.Tuesday:
                    str = I18N.S15TuesdayFull;
                    break;
                case DayOfWeek.Wednesday:
                    str = I18N.S15WednesdayFull;
                    break;
                case DayOfWeek.Thursday:
                    str = I18N.S15ThursdayFull;
                    break;
                case DayOfWeek.Friday:
                    str = I18N.S15FridayFull;
                    break;
                case DayOfWeek.Saturday:
                    str = I18N.S15SaturdayFull;
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// Parses with the current culture, allowing only surrounding whitespace and a decimal
        /// point, with no sign or group separators. A parsed number must be an exact multiple of
        /// AkDosingFraction, e.g. with 0.25, 1.75 passes and 1.3 fails. Text that doesn't parse,
        /// such as "?", passes here and is left to the other checks.
        /// </summary>
        private bool IsStringOrValidFraction(string value)
        {
            double dValue;
            bool parsed = double.TryParse(value, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CurrentCulture, out dValue);
            if (parsed)
            { return (dValue % AkDosingFraction == 0); }
            return true;
        }
        private bool IsMissingValue(string value)
        {

            // Missing means null, blank, or containing neither a digit nor "?", e.g. "abc" is
            // missing but "a1" is not. The validation chains call this first, which also keeps
            // null away from the Regex calls below, since Regex.IsMatch throws on a null input.
            return string.IsNullOrWhiteSpace(value) || !Regex.IsMatch(value, @"[0-9?]");

        }

        private bool IsValidUnspecifiedDosing(string value)
        {
            // Any value without "?" passes; a "?" is allowed only when PrescriptionTypeIsLibOnly
            // is true.
            return !IsUnspecifiedDosing(value) || PrescriptionTypeIsLibOnly;
        }

        private bool IsUnspecifiedDosing(string value)
        {
            // Matches a "?" anywhere, so "1?" counts as unspecified too.
            return Regex.IsMatch(value, @"[?]");
        }

        bool IsValidInrInput(string value)
        {
            // Same order as the other chains; when IsRenewing, a "?" INR is refused.
            if (IsMissingValue(value))
                return false;
            else if (IsRenewing && IsUnspecifiedDosing(value))
                return false;
            else if (!IsValidUnspecifiedDosing(value))
                return false;
            else if (!IsUsingCorrectDecimalCharacter(value) && !IsUnspecifiedDosing(value))
                return false;

            return true;
        }

        /// <summary>
        /// Checks that a number uses the current culture's decimal separator. If both cultures
        /// parse it to different numbers, it fails; if only the current culture parses it, it
        /// passes, e.g. "1,5" where the current separator is a comma. If only the invariant culture
        /// parses it, e.g. "1.5" where the current separator is a comma, it fails.
        /// </summary>
        private bool IsUsingCorrectDecimalCharacter(string value)
        {
            double d;
            double dInvariant;
            if (double.TryParse(value, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.CurrentCulture, out d))
            {
                if (double.TryParse(value, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out dInvariant))
                {
                    // Both parsed: the value passes only if the two cultures read the same number,
                    // as with "2".
                    if (dInvariant == d)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                string s = value.Trim(); //Maybe they inserted an empty space after an otherwise OK value, so trim first
                if (double.TryParse(s, System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out dInvariant))
                {
                    return false;
                }
                else
                {
                    // For text that no format parses, such as "?", dInvariant stays 0 and its text
                    // "0" differs, giving false; callers pair this test with !IsUnspecifiedDosing
                    // so "?" is not rejected by it.
                    if (dInvariant.ToString() != s)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes AKUkeDose from the days unless the edit came from the week dose, then, when
        /// both flags are set, spreads the week dose back over the days, and finally recalculates
        /// derived quantities. Runs only while no update flag is set.
        /// </summary>
        private void UpdateUkeDose(bool updateAkDosingValues, bool updatingFromWeekDose)
        {
            if (this.isUpdatingAkDosingPartial == false && this.isUpdatingAkDosingTotal == false && this.isUpdatingAkDosingUnspecified == false)
            {
                // Set while AKUkeDose is written, so updates set off by that write return early.
                this.isUpdatingAkDosingTotal = true;
                if (updatingFromWeekDose == false)
                {
                    // Any "?" day makes the week dose "?"; a disabled week dose is blanked;
                    // otherwise it is the sum of the days, e.g. Monday 1, Tuesday 0.5 and the rest
                    // empty gives "1.5", because a day with no numeric value counts as 0.
                    if (HasUnspecifiedAkDosing())
                    {
                        AKUkeDose = "?";
                    }
                    else
                    {
                        if (this.AKUkeDoseEnabled == false)
                        {
                            AKUkeDose = "";
                        }
                        else
                        {
                            AKUkeDose = (AKManValue.ToDouble().GetValueOrDefault(0) +
                                       AKTirsValue.ToDouble().GetValueOrDefault(0) +
                                       AKOnsValue.ToDouble().GetValueOrDefault(0) +
                                       AKTorsValue.ToDouble().GetValueOrDefault(0) +
                                       AKFreValue.ToDouble().GetValueOrDefault(0) +
                                       AKSonValue.ToDouble().GetValueOrDefault(0) +
                                       AKLorValue.ToDouble().GetValueOrDefault(0)).ToString();
                        }
                    }
                }
                // Cleared before UpdateAkDailyDosingValues, which does nothing while it is set.
                this.isUpdatingAkDosingTotal = false;
                // The week dose flows back into the days only for edits that started from the week
                // dose.
                if (updateAkDosingValues & updatingFromWeekDose)
                {
                    UpdateAkDailyDosingValues();
                }

                CalculateDerivableQuantities(true, false);
            }
        }

        /// <summary>
        /// Notifies the seven day fields plus AKInr and AKNesteInrKontroll; AKUkeDose is not
        /// included.
        /// </summary>
        private void RaiseAkDayDosingPropertyChange()
        {
            RaisePropertyChanged("AKSonValue");
            RaisePropertyChanged("AKManValue");
            RaisePropertyChanged("AKTirsValue");
            RaisePropertyChanged("AKOnsValue");
            RaisePropertyChanged("AKTorsValue");
            RaisePropertyChanged("AKFreValue");
            RaisePropertyChanged("AKLorValue");
            RaisePropertyChanged("AKInr");
            RaisePropertyChanged("AKNesteInrKontroll");
        }

        /// <summary>
        /// Splits the week dose over the days of the window. A week dose with no numeric value
        /// gives null, which fails the lifted &gt;= comparison and leaves the days unchanged.
        /// </summary>
        private void UpdateAkDailyDosingValues()
        {
            if (this.isUpdatingAkDosingPartial == false && this.isUpdatingAkDosingTotal == false && this.isUpdatingAkDosingUnspecified == false)
            {
                this.isUpdatingAkDosingPartial = true;
                var totalValue = AKUkeDose.ToDouble();
                if (totalValue >= 0)
                {
                    const int defaultNumberOfDaysInWeek = 7;
                    int relevantDays = defaultNumberOfDaysInWeek;

                    // With the stop date inside the window only the days from start through stop
                    // count, e.g. start Monday and stop Wednesday at the same time of day gives 3.
                    if (StopDate.HasValue && StopDateIsWithinAkDosing())
                    {
                        relevantDays = (int)(StopDate.Value.AddDays(1) - AKDosingDato.Value).TotalDays;
                    }

                    // Each day gets the floor of an even share; the remainder is handed out first
                    // in halves, then in AkDosingFraction steps, in the order given by
                    // AdvanceDayCounter. Example: 10 over 7 days gives 1 each with 3 left, so six
                    // halves go to indexes 0, 2, 4, 6, 1, 3, leaving 1.5 everywhere except index 5
                    // at 1. Anything left below AkDosingFraction is dropped.
                    double[] dailyDosings = Enumerable.Repeat(Math.Floor(totalValue.Value / relevantDays), relevantDays).ToArray();
                    // Add each half tablet to alternating days, mixing days
                    double remaningDosing = totalValue.Value % relevantDays;

                    int cur = 0;
                    bool oddPositions = false;

                    while (remaningDosing >= 0.5)
                    {
                        dailyDosings[cur] += 0.5;
                        remaningDosing -= 0.5;
                        AdvanceDayCounter(relevantDays, ref oddPositions, ref cur);
                    }

                    // Continues from the day where the half-step loop stopped.
                    while (remaningDosing >= AkDosingFraction)
                    {
                        dailyDosings[cur] += AkDosingFraction;
                        remaningDosing -= AkDosingFraction;
                        AdvanceDayCounter(relevantDays, ref oddPositions, ref cur);
                    }
                    FillAkDailyDosings(dailyDosings, relevantDays);
                }
                this.isUpdatingAkDosingPartial = false;
            }
        }

        /// <summary>
        /// Visits even indexes first, then odd ones, then starts over, so extra amounts land on
        /// alternating days. For 7 days the cycle is 0, 2, 4, 6, 1, 3, 5; for 6 it is 0, 2, 4, 1,
        /// 3, 5; for 5 it is 0, 2, 4, 1, 3; for 4 it is 0, 2, 1, 3; for 3 it is 0, 2, 1.
        /// </summary>
        private static void AdvanceDayCounter(int relevantDays, ref bool oddPositions, ref int dayCounter)
        {
            if (relevantDays == 7 && ((!oddPositions && dayCounter < 6) || (oddPositions && dayCounter < 5)) ||
                relevantDays == 6 && ((!oddPositions && dayCounter < 4) || (oddPositions && dayCounter < 5)) ||
                relevantDays == 5 && ((!oddPositions && dayCounter < 4) || (oddPositions && dayCounter < 3)) ||
                relevantDays == 4 && ((!oddPositions && dayCounter < 2) || (oddPositions && dayCounter < 3)) ||
                relevantDays == 3 && (!oddPositions && dayCounter < 2))
            {
                dayCounter = (dayCounter + 2) % relevantDays;
            }
            else if (relevantDays == 2 && (!oddPositions && dayCounter < 1))
            {
                dayCounter = (dayCounter + 1) % relevantDays;
            }
            else
            {
                // Wraps to index 1 after the even indexes, or back to 0 after the odd ones, and
                // flips the phase.
                dayCounter = (oddPositions ? 0 : 1) % relevantDays;
                oddPositions = !oddPositions;
            }
        }

        /// <summary>
        /// Writes the distributed doses into the seven day fields.
        /// </summary>
        private void FillAkDailyDosings(IList<double> dailyDosings, int relevantDays)
        {
            // Every field starts at "0", so days after a stop date inside the window stay at 0.
            AKSonValue = AKManValue = AKTirsValue = AKOnsValue = AKTorsValue = AKFreValue = AKLorValue = "0";
            // Groups indexes by dose; the grouping is used only when there is no start date.
            var numberofElementsPerDosageIndex = new Dictionary<double, List<int>>();
            for (int i = 0; i < relevantDays; i++)
            {
                if (!numberofElementsPerDosageIndex.ContainsKey(dailyDosings[i]))
                {
                    numberofElementsPerDosageIndex.Add(dailyDosings[i], new List<int> { i });
                }
                else
                {
                    numberofElementsPerDosageIndex[dailyDosings[i]].Add(i);
                }
            }

            // With a start date, index i goes to the field of the weekday of start + i.
            if (AKDosingDato.HasValue)
            {
                DateTime currentDay = AKDosingDato.Value;
                for (int dailyIndex = 0; dailyIndex < relevantDays; dailyIndex++)
                {
                    if (currentDay.DayOfWeek == DayOfWeek.Sunday)
                        AKSonValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Monday)
                        AKManValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Tuesday)
                        AKTirsValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Wednesday)
                        AKOnsValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Thursday)
                        AKTorsValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Friday)
                        AKFreValue = dailyDosings[dailyIndex].ToString();
                    else if (currentDay.DayOfWeek == DayOfWeek.Saturday)
                        AKLorValue = dailyDosings[dailyIndex].ToString();

                    currentDay = currentDay.AddDays(1);
                }
            }
            else
            {
                // Without a start date the stop date can't shorten the window, so all seven
                // indexes exist and run Monday to Sunday. A dose found on exactly two days is
                // moved to Monday and Thursday, swapping their old doses into the freed places.
                // Example: total 8 gives 1.5, 1, 1.5, 1, 1, 1, 1; 1.5 sits at 0 and 2, so index 2
                // takes Thursday's 1 and Thursday gets 1.5.
                foreach (var kvp in numberofElementsPerDosageIndex)
                {
                    if (kvp.Value.Count == 2)
                    {
                        var firstDoseFromPair = dailyDosings[0];
                        var thursdayDose = dailyDosings[3];
                        dailyDosings[0] = kvp.Key;
                        dailyDosings[kvp.Value[(kvp.Value[0] == 3) ? 1 : 0]] = firstDoseFromPair;
                        dailyDosings[3] = kvp.Key;
                        dailyDosings[kvp.Value[(kvp.Value[0] == 3) ? 0 : 1]] = thursdayDose;
                    }
                }

                // Index 0 is Monday and index 6 is Sunday here.
                AKManValue = dailyDosings[0].ToString();
                AKTirsValue = dailyDosings[1].ToString();
                AKOnsValue = dailyDosings[2].ToString();
                AKTorsValue = dailyDosings[3].ToString();
                AKFreValue = dailyDosings[4].ToString();
                AKLorValue = dailyDosings[5].ToString();
                AKSonValue = dailyDosings[6].ToString();
            }
        }

        /// <summary>
        /// Re-enables every day input and sets the week-dose input from ShouldWeekDoseBeEnabled.
        /// When AKInr is "?" and a start date exists, the week dose is disabled and the last day of
        /// the window is forced to "?" and locked. isUpdatingAkInr makes nested calls do nothing
        /// while fields are written.
        /// </summary>
        void SetLastAkDosingDayToUnspecified()
        {
            if (isUpdatingAkInr == false)
            {
                this.isUpdatingAkInr = true;
                AKManEnabled = AKTirsEnabled = AKOnsEnabled = AKTorsEnabled = AKFreEnabled = AKLorEnabled = AKSonEnabled = true;
                AKUkeDoseEnabled = ShouldWeekDoseBeEnabled();
                if (AKInr == "?" && AKDosingDato.HasValue)
                {
                    AKUkeDoseEnabled = false;
                    // The last day is the stop date when it lies inside the window, otherwise
                    // start + 6, e.g. start Wednesday with no stop date locks Tuesday.
                    DateTime dt = StopDateIsWithinAkDosing() ? StopDate.Value : AKDosingDato.Value.AddDays(6);
                    if (dt.DayOfWeek == DayOfWeek.Sunday)
                    {
                        AKSonValue = "?";
                        AKSonEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Monday)
                    {
                        AKManValue = "?";
                        AKManEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Tuesday)
                    {
                        AKTirsValue = "?";
                        AKTirsEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Wednesday)
                    {
                        AKOnsValue = "?";
                        AKOnsEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Thursday)
                    {
                        AKTorsValue = "?";
                        AKTorsEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Friday)
                    {
                        AKFreValue = "?";
                        AKFreEnabled = false;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Saturday)
                    {
                        AKLorValue = "?";
                        AKLorEnabled = false;
                    }
                }

                this.isUpdatingAkInr = false;
            }
        }
    }
}
