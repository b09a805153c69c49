/*
 * Checks one VibItem against SLV warnings with no return value.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IOutdatedFestRecordForSlvWarningChecker
    {

        /// <summary>
        /// The mutable DataWarning list is the only output channel in this signature.
        /// </summary>
        void Check(VibItem vibItem, IList<DataWarning> medicationWarnings);
    }
}
