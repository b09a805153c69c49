/*
 * Contract for cave checks on one patient's medication. Each of the four Check overloads takes the
 * patient id, plus search results, prescription infos, or separate lists of merkevare, virkestoff
 * and ATC codes.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Warnings;
using FM.Core.Framework;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface ICaveChecker
    {
        /// <summary>
        /// Returns nothing, so the outcome can reach callers only through the passed search result
        /// items or through other state.
        /// </summary>
        void Check(Guid patientId, IList<MedicineSearchResultItem> items);
        void Check(Guid patientId, IEnumerable<VibItemInfoBase> items, bool groupByLegemiddelId = false);
        /// <summary>
        /// Answers with a bool instead of a warning; caveId is nullable, so callers may omit a
        /// specific cave record.
        /// </summary>
        bool Check(Guid patientId, Guid? caveId, IEnumerable<VibItemInfoBase> items);
        /// <summary>
        /// The list-based overload returns a single CaveWarning object rather than a sequence.
        /// </summary>
        CaveWarning Check(Guid patientId, IList<LegemiddelMerkevare> legemiddelMerkevares, IList<Virkestoff> virkestoffs, IEnumerable<CodedValue> atcCodes);
    }
}
