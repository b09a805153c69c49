/*
 * Lookups of SLV warnings keyed by merkevare, virkestoff and pakning ids, handelsvare number,
 * refusjon group and blanding preparation id, returned as OppfVarselSlv records or SlvWarning
 * lists.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public interface ISlvChecker
    {
        /// <summary>
        /// Void over a mutable list, so results can reach callers only through the passed items or
        /// other state.
        /// </summary>
        void CheckVarselSlvForVibItems(List<VibItemInfoBase> vibItems);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelMerkevareId(string id);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelVirkestoffId(string id);
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelPakning(string id);
        IList<OppfVarselSlv> GetVarselSlvByHandelsvare(string vareNr);
        IList<OppfVarselSlv> GetVarselSlvByRefusjonsGruppe(string id);
        /// <summary>
        /// Keys on both varenummer and refusjon group number, unlike the single-key lookups.
        /// </summary>
        IList<OppfVarselSlv> GetVarselSlvByHandelsvareAndRefusjonsGruppe(string varenummer, string refusjonsGruppeNr);
        /// <summary>
        /// Preparation lookups use a Guid, the others string ids.
        /// </summary>
        IList<OppfVarselSlv> GetVarselSlvByLegemiddelBlanding(Guid preparationId);
        /// <summary>
        /// Returns only the ids of prescriptions among the LibItemInfo entries that have SLV
        /// warnings, not the warnings themselves.
        /// </summary>
        IList<string> GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems);
        /// <summary>
        /// From here on the lookups return SlvWarning objects rather than raw OppfVarselSlv
        /// records.
        /// </summary>
        IList<SlvWarning> GetSlvWarningForLegemiddelMerkevareId(string id);
        IList<SlvWarning> GetSlvWarningForLegemiddelVirkestoffId(string id);
        IList<SlvWarning> GetSlvWarningForLegemiddelPakningId(string id);
        IList<SlvWarning> GetSlvWarningForPreparationId(Guid id);
        IList<SlvWarning> GetSlvWarningsForHandelsvare(string vareNr);
    }
}
