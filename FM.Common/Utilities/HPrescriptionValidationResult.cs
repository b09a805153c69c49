/*
 * Pairs a validity flag with a SortedSet of error texts, so duplicate messages are stored once and
 * enumerate in sorted order.
 */
using System.Collections.Generic;

namespace FM.Common.Utilities
{
    public class HPrescriptionValidationResult
    {
        public HPrescriptionValidationResult(bool isValid, SortedSet<string> errors)
        {
            IsValid = isValid;
            Errors = errors;
        }

        public SortedSet<string> Errors { get; set; }

        public bool IsValid { get; set; }
    }
}
