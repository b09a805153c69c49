/*
 * Callers are expected to call StartLog, then Log and the RefusjonCodeStarting/RefusjonCodeFinshed
 * pair any number of times, then EndLog. All lines collect in one shared buffer, so an instance
 * serves one run at a time. EndLog adds the closing line, appends the whole block to the file and
 * empties the buffer.
 */
using System;
using System.IO;
using System.Text;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{
    /// <summary>
    /// Logger for developers and testers (switched on by the dev/test registry setting): writes one block
    /// per validation run - who, for which patient, each structured condition with its result and each
    /// reimbursement code checked - and appends it to the given file when the run ends.
    /// </summary>
    public class DevTestConditionValidationLogger : IConditionValidationLogger
    {
        private readonly IClock clock;
        private readonly string fullName;
        /// <summary>
        /// Holds the lines of the current run, and nothing is written to disk before EndLog.
        /// </summary>
        private readonly StringBuilder log = new StringBuilder();

        public DevTestConditionValidationLogger(IClock clock, string fullName)
        {
            this.clock = clock;
            this.fullName = fullName;
        }

        public void StartLog(User user, PatientLimitedInfo patient, InstitutedBy institutedBy)
        {
            // Clearing drops any lines left by a run that never reached EndLog, so each block
            // begins with its own header.
            log.Clear();
            // A null user or patient prints as empty, and institutedBy shows only "yes" or "-",
            // never its contents.
            log.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} Condition validation started. User: {1}; patient: {2}; instituted by: {3}",
                clock.Now, user?.UserName, patient?.FullName, institutedBy == null ? "-" : "yes"));
        }

        public void Log(StrukturertVilkar strukturertVilkar, ValidationResponse validationResult)
        {
            // A null validation result counts as NOT valid, and " - " plus the error message is
            // added only when the message is non-empty.
            log.AppendLine(string.Format("  Condition type {0} ({1}): {2}{3}",
                strukturertVilkar?.Type?.V, strukturertVilkar?.Type?.DN,
                validationResult != null && validationResult.Successful ? "valid" : "NOT valid",
                string.IsNullOrEmpty(validationResult?.ErrorMessage) ? string.Empty : " - " + validationResult.ErrorMessage));
        }

        public void RefusjonCodeStarting(string displayName, bool isIcd10, bool isIcpc)
        {
            // Both flags may be set, and then both suffixes appear, e.g. "Reimbursement code X
            // (ICD-10) (ICPC)".
            log.AppendLine(string.Format("  Reimbursement code {0}{1}{2}", displayName, isIcd10 ? " (ICD-10)" : string.Empty, isIcpc ? " (ICPC)" : string.Empty));
        }

        public void RefusjonCodeFinshed(bool codeIsValid)
        {
            log.AppendLine(codeIsValid ? "    code valid" : "    code NOT valid");
        }

        public void EndLog()
        {
            log.AppendLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} Condition validation ended.", clock.Now));
            // With a blank file name the block is still built but thrown away.
            if (!string.IsNullOrWhiteSpace(fullName))
            {
                // AppendAllText creates the file when it is absent and otherwise adds to its end,
                // so successive runs pile up in one file.
                File.AppendAllText(fullName, log.ToString());
            }
            // The buffer is emptied whether or not anything was written.
            log.Clear();
        }
    }
}
