/*
 * Forwards coding system lookups to an IWcfCodingSystemService and casts each returned item to
 * OppfKodeverk. Each lookup has a callback form through ExecuteAsync and a form that returns the
 * value directly.
 */
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Linq;

namespace FM.Client.Model
{
    public class CodingSystemService : ModelServiceBase, ICodingSystemService
    {
        private readonly IWcfCodingSystemService service;

        public CodingSystemService(IWcfCodingSystemService service)
        {
            this.service = service;
        }

        public void GetCodingSystem(string infoId, System.Action<IResult<OppfKodeverk>> callback)
        {
            ExecuteAsync(() => (OppfKodeverk)service.GetCodingSystem(infoId), callback);
        }
        
        public OppfKodeverk GetCodingSystem(string infoId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfKodeverk) service.GetCodingSystem(infoId));
        }

        public void GetCodingSystems(IList<string> infoIds, System.Action<IResult<IEnumerable<OppfKodeverk>>> callback)
        {
            // Select is lazy, so the casts run only when the result is enumerated, after the
            // helper has handed it over; a failing cast surfaces at that point.
            ExecuteAsync(() => service.GetCodingSystems(infoIds).Select(item => (OppfKodeverk) item), callback);
        }
        
        public IEnumerable<OppfKodeverk> GetCodingSystems(IList<string> infoIds)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetCodingSystems(infoIds).Select(item => (OppfKodeverk)item));
        }
    }
}
