/*
 * Derives birth date, gender and identifier kind from 11-character Fnr, Dnr and Hnr strings, whose
 * first six characters hold day, month and two-digit year. ValidateActualIdType classifies a
 * string by parsing that prefix, first as written and then with 40 taken off the day.
 * CalculateDobFromFnr uses that answer to undo the day and month offsets before building a date.
 * CalculateDobFromDnr and CalculateDobFromHnr each strip one offset themselves.
 * GetGenderFromFnrOrDnr reads the gender digit only after IsValidFnrOrDnr shows that a date can be
 * derived.
 */
using System;
using System.Globalization;
using System.Text;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Common.Utilities
{
    public static class IdentHelper
    {
        public static CsGenderEnum GetGenderFromFnrOrDnr(string fnrOrDnr)
        {
            var genderFromFnrOrDnr = CsGenderEnum.UnSpecified;
            if (IsValidFnrOrDnr(fnrOrDnr))
            {
                // The ninth character (index 8) decides the gender: even is Female and odd is
                // Male. Any failure leaves UnSpecified.
                if (int.TryParse(fnrOrDnr.Substring(8, 1), out int numeral))
                {
                    genderFromFnrOrDnr = (numeral % 2 == 0) ? CsGenderEnum.Female : CsGenderEnum.Male;
                }
            }
            return genderFromFnrOrDnr;
        }

        private static bool IsValidFnrOrDnr(string fnrOrDnr)
        {
            var isFnrOrDnrValid = false;
            // Valid here means only that the length is 11 and a real birth date comes out. A
            // leading day value of 41 to 71 sends the string down the Dnr route.
            if (!string.IsNullOrEmpty(fnrOrDnr) && (fnrOrDnr.Length == 11))
            {
                var dagnr = int.TryParse(fnrOrDnr.Substring(0, 2), out int dnr);
                DateTime? calculatedBirhDate;
                if (dagnr && (dnr > 40) && (dnr <= 71))
                {
                    calculatedBirhDate = CalculateDobFromDnr(fnrOrDnr);
                }
                else
                {
                    calculatedBirhDate = CalculateDobFromFnr(fnrOrDnr);
                }

                isFnrOrDnrValid = calculatedBirhDate.HasValue;
            }

            return isFnrOrDnrValid;
        }

        public static DateTime? CalculateDobFromDnr(string dnr)
        {
            DateTime? dateOfBirth = null;
            if (int.TryParse(dnr.Substring(0, 2), out int day) && (day > 40) && (day <= 71))
            {
                // Rebuilds the string with the day lowered by 40 (a leading 45 becomes 05), keeps
                // the other nine characters unchanged, and reuses the Fnr parsing.
                dateOfBirth = CalculateDobFromFnr((day - 40).ToString().PadLeft(2, '0') + dnr.Substring(2, 9));
            }
            return dateOfBirth;
        }

        public static DateTime? CalculateDobFromFnr(string fnr)
        {
            DateTime? dateOfBirth = null;
            if (!string.IsNullOrEmpty(fnr) && (fnr.Length == 11))
            {
                int day = 0; int month = 0; int year = 0;
                var parsingSucceeded = int.TryParse(fnr.Substring(0, 2), out day) && int.TryParse(fnr.Substring(2, 2), out month) && int.TryParse(fnr.Substring(4, 2), out year);

                var fnrType = ValidateActualIdType(fnr);
                // Month values 66–77 and 81–92 are brought back to 1–12 by subtracting 65 or 80,
                // so 70 and 85 both become 5. A Dnr also has 40 removed from its day. A string
                // rebuilt by CalculateDobFromDnr with a valid date prefix is typed Fnr, so its day
                // is not lowered twice.
                if (fnrType.Equals(Identity.Fnr.V) || fnrType.Equals(Identity.Dnr.V))
                {
                    if ((month >= 66) && (month <= 77))
                    {
                        month -= 65;
                    }
                    else if ((month >= 81) && (month <= 92))
                    {
                        month -= 80;
                    }

                    if (fnrType.Equals(Identity.Dnr.V))
                    {
                        day -= 40;
                    }
                }
                else if (fnrType.Equals(Identity.Hnr.V))
                {
                    month -= 40;
                }

                if (parsingSucceeded && (month >= 1) && (month <= 12) && int.TryParse(fnr.Substring(6, 3), out int yearLast))
                {
                    int iYear = 0;
                    // The century comes from the three digits at index 6–8 together with the
                    // two-digit year. Under 500 gives the 1900s; 900 or more with year 40+ gives
                    // the 1900s; 500–749 with year 54+ gives the 1800s; otherwise a year of 0–39
                    // gives the 2000s. For example, 512 with year 05 falls through to 2005. Any
                    // other combination leaves iYear at 0 and produces no date.
                    if (yearLast < 500)
                    {
                        iYear = 1900 + year;
                    }
                    else if ((yearLast >= 900) && (year >= 40))
                    {
                        iYear = 1900 + year;
                    }
                    else if ((yearLast < 750) && (year >= 54))
                    {
                        iYear = 1800 + year;
                    }
                    else if (year <= 39)
                    {
                        iYear = 2000 + year;
                    }

                    if ((iYear > 0) && (day >= 1) && (day <= DateTime.DaysInMonth(iYear, month)))
                    {
                        dateOfBirth = new DateTime(iYear, month, day);
                    }
                }
            }
            return dateOfBirth;
        }
        public static DateTime? CalculateDobFromHnr(string hnr)
        {
            DateTime? dateOfBirth = null;
            if (!string.IsNullOrEmpty(hnr) && (hnr.Length == 11))
            {
                int day = 0; int month = 0; int year = 0;
                var parsingSucceeded = int.TryParse(hnr.Substring(0, 2), out day) && int.TryParse(hnr.Substring(2, 2), out month) && int.TryParse(hnr.Substring(4, 2), out year);

                // Unlike CalculateDobFromFnr, this always takes 40 off the month and never
                // inspects the type, so months 41–52 map to 1–12. The century rules are the same.
                month -= 40;

                if (parsingSucceeded && (month >= 1) && (month <= 12) && int.TryParse(hnr.Substring(6, 3), out int yearLast))
                {
                    int iYear = 0;
                    if (yearLast < 500)
                    {
                        iYear = 1900 + year;
                    }
                    else if ((yearLast >= 900) && (year >= 40))
                    {
                        iYear = 1900 + year;
                    }
                    else if ((yearLast < 750) && (year >= 54))
                    {
                        iYear = 1800 + year;
                    }
                    else if (year <= 39)
                    {
                        iYear = 2000 + year;
                    }

                    if ((iYear > 0) && (day >= 1) && (day <= DateTime.DaysInMonth(iYear, month)))
                    {
                        dateOfBirth = new DateTime(iYear, month, day);
                    }
                }
            }
            return dateOfBirth;
        }

        /// <summary>
        /// Returns null for null or strings shorter than six characters. Otherwise Hnr is the
        /// fallback whenever neither date test succeeds.
        /// </summary>
        public static string ValidateActualIdType(string fnr)
        {
            string identType = null;
            if (!string.IsNullOrEmpty(fnr) && (fnr.Length >= 6))
            {
                identType = Identity.Hnr.V;
                var checkDate = false;

                int month = int.Parse(fnr.Substring(2, 2));
                if ((month >= 66) && (month <= 77))
                {
                    month -= 65;
                    checkDate = true;
                }
                else if ((month >= 81) && (month <= 92))
                {
                    month -= 80;
                    checkDate = true;
                }

                if (checkDate)
                {
                    // The adjusted month is written back into the string, so both the date parse
                    // below and the Dnr rebuild see a plain 01–12 month.
                    fnr = fnr.Substring(0, 2) + month.ToString().PadLeft(2, '0') + fnr.Substring(4);
                }

                if (DateTime.TryParseExact(fnr.Substring(0, 6), "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTimeResult))
                {
                    identType = Identity.Fnr.V;
                }
                else
                {
                    int day;
                    // This branch runs only when the prefix is not a date as written. A day of
                    // 41–71 is lowered by 40 and zero-padded (45 becomes 05), and the result is
                    // Dnr if that prefix now parses as ddMMyy.
                    if ((int.TryParse(fnr.Substring(0, 2), out day) && (day >= 41) && (day <= 71)))
                    {
                        day -= 40;

                        StringBuilder fnrValue = new StringBuilder(day.ToString());
                        if (day < 10)
                        {
                            fnrValue.Insert(0, "0");
                        }
                        fnrValue.Append(fnr.Substring(2, 4));

                        identType = DateTime.TryParseExact(fnrValue.ToString(), "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimeResult) ? Identity.Dnr.V : Identity.Hnr.V;
                    }
                }
            }

            return identType;
        }
    }
}
