/*
 * Declares refusjon code lookups for a list of merkevare or for a prescribable object, where the
 * latter also returns vilkar in a tuple, plus a callback read of vilkar by refusjonsgruppe id.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    public interface IRefusjonService
    {
        IList<IRefusjonCode> GetRefusjonCodes(IList<LegemiddelMerkevare> legemiddelMerkevares);
        Tuple<IList<IRefusjonCode>, IList<Vilkar>> GetRefusjonCodesAndVilkars(IPrescribableObject prescribableObject);
        void GetVilkarByRefusjonsgruppeId(string id, Action<IResult<IEnumerable<Vilkar>>> callback);
    }
}
