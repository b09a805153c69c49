/*
 * Passes refusjon queries to the server service and reads the answers into client types. Each
 * method hands a lambda to a base class helper, which makes the server call. Typed products go
 * over as their untyped XML (Untyped, UnTyped), and vilkår elements coming back are cast one by
 * one to Vilkar. The first two methods return their result to the caller;
 * GetVilkarByRefusjonsgruppeId delivers it through a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    /// <summary>
    /// Refusjon codes and their conditions (vilkår) through the application server; the products go
    /// over the wire as XML and the conditions come back as XML, read here as Vilkar.
    /// </summary>
    public class RefusjonService : ModelServiceBase, IRefusjonService
    {
        private readonly IWcfRefusjonService service;

        public RefusjonService(IWcfRefusjonService service)
        {
            this.service = service;
        }

        public IList<IRefusjonCode> GetRefusjonCodes(IList<LegemiddelMerkevare> legemiddelMerkevares)
        {
            // Each merkevare is reduced to its Untyped element inside the lambda, so a null list
            // makes Select throw there, before any server call.
            return ExecuteAsyncAndWaitForReturn(() => service.GetRefusjonCodes(legemiddelMerkevares.Select(x => x.Untyped).ToList()));
        }

        public Tuple<IList<IRefusjonCode>, IList<Vilkar>> GetRefusjonCodesAndVilkars(IPrescribableObject prescribableObject)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
            {
                var codesAndVilkars = service.GetRefusjonCodesAndVilkars(prescribableObject.UnTyped);
                // A null vilkår list from the server becomes an empty list, so callers can
                // enumerate Item2 without a null check; Item1 is passed through as it came, null
                // included.
                IList<Vilkar> vilkars = codesAndVilkars.Item2 == null ? new List<Vilkar>() : codesAndVilkars.Item2.Select(x => (Vilkar)x).ToList();
                return Tuple.Create(codesAndVilkars.Item1, vilkars);
            });
        }

        public void GetVilkarByRefusjonsgruppeId(string id, Action<IResult<IEnumerable<Vilkar>>> callback)
        {
            // The server call runs inside the lambda, but the Select is lazy: the cast to Vilkar
            // runs each time the result is enumerated, not here.
            ExecuteAsync(() => service.GetVilkarByRefusjonsgruppeId(id).Select(x => (Vilkar)x), callback);
        }
    }
}
