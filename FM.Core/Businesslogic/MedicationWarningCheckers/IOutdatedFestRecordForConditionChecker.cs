/*
 * Works with Vilkar conditions on a VibItem. It has a full check yielding
 * OutdatedFestRecordWarning results and a query returning a Vilkar sequence for a patient, user
 * and InstitutedBy value. It also compares current OppfVilkar with the original condition ids and
 * yields change reasons.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface IOutdatedFestRecordForConditionChecker
    {
        IEnumerable<OutdatedFestRecordWarning> Check(VibItem vibItem, PatientLimitedInfo patient, User user);
        /// <summary>
        /// Despite its yes/no style name, this returns Vilkar entries; excludeConditions is an
        /// optional CodedValue list.
        /// </summary>
        IEnumerable<Vilkar> DoesAnyStructuredConditionFail(IEnumerable<Vilkar> conditions, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, IList<CodedValue> excludeConditions = null);
        /// <summary>
        /// The FEST update time and the no-conditions flag are nullable, while the prescription
        /// create time is required.
        /// </summary>
        IEnumerable<OutdatedFestRecordWarning.Reason> HaveConditionsBeenAltered(IEnumerable<OppfVilkar> currentConditions, IEnumerable<string> originalConditionIds, DateTime? vibLatestFestUpdateTime, bool? vibHadNoConditions, DateTime vibItemPrescriptionCreateTime);
    }
}
