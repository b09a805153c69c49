/*
 * Turns a prescription validity span into localized text, counting a year as 365 days and a month
 * as 30 days; a zero span means the one-year default.
 */
using System;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public static class ValidDurationFormatter
    {
        public static string PrescriptionDurationText(TimeSpan validDuration, I18NProperties i18N)
        {
            var prescriptionValidityText = i18N.S15PrescriptionValidYears(1);

            if (validDuration == TimeSpan.Zero)
            {
                return prescriptionValidityText;
            }

            // Exactly 365 days is one year. Above that, whole years plus whole leftover months:
            // 800 days gives 2 years and floor(70 / 30) = 2 months, while 740 days gives 2 years
            // only.
            if (validDuration.TotalDays == 365)
            {
                prescriptionValidityText = i18N.S15PrescriptionValidYears(1);
            }
            else if (validDuration.TotalDays > 365)
            {
                var years = Math.Floor(validDuration.TotalDays / 365);
                var months = Math.Floor((validDuration.TotalDays - 365 * years) / 30);
                if (months > 0)
                {
                    prescriptionValidityText = i18N.S15PrescriptionValidYearsMonths(years, months);
                }
                else
                {
                    prescriptionValidityText = i18N.S15PrescriptionValidYears(years);
                }
            }
            else if (validDuration.TotalDays < 30)
            {
                prescriptionValidityText = i18N.S15PrescriptionValidDays(validDuration.TotalDays);
            }
            else
            {
                prescriptionValidityText = i18N.S15PrescriptionValidMonths(Math.Floor(validDuration.TotalDays / 30));
            }

            return prescriptionValidityText;
        }
    }
}
