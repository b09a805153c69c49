/*
 * Fetches OppfKodeverk coding systems by info id, singly or for a list. Each has a callback form
 * and a blocking form that return the same type.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    public interface ICodingSystemService
    {
        void GetCodingSystem(string infoId, Action<IResult<OppfKodeverk>> callback);
        OppfKodeverk GetCodingSystem(string infoId);
        void GetCodingSystems(IList<string> infoIds, Action<IResult<IEnumerable<OppfKodeverk>>> callback);
        IEnumerable<OppfKodeverk> GetCodingSystems(IList<string> infoIds);
    }
}
