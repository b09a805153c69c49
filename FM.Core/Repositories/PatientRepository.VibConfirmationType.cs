using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public partial class PatientRepository
    {
        /// <summary>
        /// The one-letter codes that the VibConfirmations table stores in its Char(1)
        /// ConfirmationType column, one for each kind of confirmation.
        /// </summary>
        private static readonly IDictionary<VibConfirmation.VibConfirmationType, char> VibConfirmationTypeCodes =
            new Dictionary<VibConfirmation.VibConfirmationType, char>
            {
                { VibConfirmation.VibConfirmationType.Admission, 'A' },
                { VibConfirmation.VibConfirmationType.Discharge, 'D' },
                { VibConfirmation.VibConfirmationType.Change, 'C' },
                { VibConfirmation.VibConfirmationType.AfterChange, 'E' },
                { VibConfirmation.VibConfirmationType.AfterMove, 'M' },
                { VibConfirmation.VibConfirmationType.Other, 'O' },
                { VibConfirmation.VibConfirmationType.OtherChanges, 'H' },
                { VibConfirmation.VibConfirmationType.OtherConfirmed, 'K' },
                { VibConfirmation.VibConfirmationType.Preliminary, 'P' },
                { VibConfirmation.VibConfirmationType.PreliminaryAdmission, 'Q' },
                { VibConfirmation.VibConfirmationType.Removed, 'R' },
                { VibConfirmation.VibConfirmationType.CorrectMedicineAdministration, 'G' },
                { VibConfirmation.VibConfirmationType.CorrectMedicineAdministrationWithStopp, 'S' },
                { VibConfirmation.VibConfirmationType.ErrorOrOmmissionMedicine, 'F' },
                { VibConfirmation.VibConfirmationType.ErrorOrOmmissionFluid, 'V' },
                { VibConfirmation.VibConfirmationType.ADMISSION_TRANSFER, 'T' },
                { VibConfirmation.VibConfirmationType.ADMISSION, 'I' },
                { VibConfirmation.VibConfirmationType.ADMISSION_OTHER, 'N' },
            };

        /// <summary>
        /// The kind of confirmation a stored ConfirmationType code stands for. A code that names no
        /// kind throws.
        /// </summary>
        public static VibConfirmation.VibConfirmationType GetVibConfirmationType(char confirmationType)
        {
            foreach (var pair in VibConfirmationTypeCodes.Where(pair => pair.Value == confirmationType))
            {
                return pair.Key;
            }

            throw new ArgumentOutOfRangeException(nameof(confirmationType), confirmationType, "Unknown VIB confirmation type code");
        }

        /// <summary>
        /// The code stored in the ConfirmationType column for the given kind of confirmation.
        /// </summary>
        public static char GetVibConfirmationTypeCode(VibConfirmation.VibConfirmationType confirmationType)
        {
            return VibConfirmationTypeCodes[confirmationType];
        }
    }
}
