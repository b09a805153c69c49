/*
 * Looks up active Refusjonshjemmel and Refusjonsgruppe records by group id, gruppe number, product
 * id or CodedValue, and fetches OppfRefusjon by group id.
 * GetActiveOrLatestRefusjonsgruppeByGruppeNr returns one gruppe where the other gruppe-number
 * lookup returns a sequence.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IRefusjonRepository
    {
        /// <summary>
        /// Overloaded: a single string id yields one record, while a sequence of ids yields a
        /// sequence of records.
        /// </summary>
        Refusjonshjemmel GetActiveRefusjonshjemmelByGroupId(string id);
        IEnumerable<Refusjonshjemmel> GetActiveRefusjonshjemmelByGroupId(IEnumerable<string> ids);
        IEnumerable<Refusjonshjemmel> GetActiveRefusjonshjemmelByGruppeNr(string nr);
        IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppeById(IEnumerable<string> ids);
        IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppeByGruppeNr(string nr);
        Refusjonsgruppe GetActiveOrLatestRefusjonsgruppeByGruppeNr(string nr);
        OppfRefusjon GetOppfRefusjonByGroupId(string groupId);
        IEnumerable<Refusjonsgruppe> GetActiveRefusjonsgruppesByProductId(string productId, string refHjemmel);
        Refusjonshjemmel GetRefusjonHjemmelByGroupIdsAndValue(IList<string> reimbursementGroupIds, CodedValue cv);
        Refusjonshjemmel GetRefhjemmelByRefhjemmelValue(CodedValue cv);
    }
}
