/*
 * Fetches SLV warnings from the server service by several kinds of key (merkevare id, virkestoff
 * id, pakning id, preparation Guid or a LibItemInfo) and turns the returned XML elements into
 * OppfVarselSlv objects through ToVarsler. Four lookups come in pairs: a synchronous method that
 * calls the server and converts, and a callback overload that hands that same synchronous method
 * to the base class ExecuteAsync. GetVarselSlv has only the synchronous form.
 * GetPrescriptionIdsThatHaveSlvWarnings has only the callback form and passes the server's list of
 * ids on without conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    /// <summary>
    /// The regulator's (SLV) warnings through the application server; the server sends them as XML,
    /// read here as OppfVarselSlv.
    /// </summary>
    public class SlvWarningService : ModelServiceBase, ISlvWarningService
    {
        private readonly IWcfSlvWarningService service;

        public SlvWarningService(IWcfSlvWarningService service)
        {
            this.service = service;
        }

        public void GetVarselSlvByLegemiddelMerkevareId(string id, Action<IResult<IList<OppfVarselSlv>>> callback)
        {
            // The work handed on is the synchronous overload below, so the call and the conversion
            // are written once for both forms; the other callback overloads follow the same
            // pattern.
            ExecuteAsync(() => GetVarselSlvByLegemiddelMerkevareId(id), callback);
        }

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelMerkevareId(string id)
        {
            return ToVarsler(service.GetVarselSlvByLegemiddelMerkevareId(id));
        }

        public void GetVarselSlvByLegemiddelVirkestoffId(string id, Action<IResult<IList<OppfVarselSlv>>> callback)
        {
            ExecuteAsync(() => GetVarselSlvByLegemiddelVirkestoffId(id), callback);
        }

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelVirkestoffId(string id)
        {
            return ToVarsler(service.GetVarselSlvByLegemiddelVirkestoffId(id));
        }

        public void GetVarselSlvByLegemiddelPakning(string id, Action<IResult<IList<OppfVarselSlv>>> callback)
        {
            ExecuteAsync(() => GetVarselSlvByLegemiddelPakning(id), callback);
        }

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelPakning(string id)
        {
            return ToVarsler(service.GetVarselSlvByLegemiddelPakning(id));
        }

        public void GetVarselSlvByPreparationId(Guid id, Action<IResult<IList<OppfVarselSlv>>> callback)
        {
            ExecuteAsync(() => GetVarselSlvByPreparationId(id), callback);
        }

        public IList<OppfVarselSlv> GetVarselSlvByPreparationId(Guid id)
        {
            // The preparation Guid goes to the server's LegemiddelBlanding lookup; this method's
            // name differs from the operation it calls.
            return ToVarsler(service.GetVarselSlvByLegemiddelBlanding(id));
        }

        public IList<OppfVarselSlv> GetVarselSlv(LibItemInfo item)
        {
            // Only item.Item is sent; a null item throws NullReferenceException here, before the
            // server is called.
            return ToVarsler(service.GetVarselSlvForVibItem(item.Item));
        }

        public void GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems, Action<IResult<IList<string>>> callback)
        {
            // libItems are sent as given, and the string ids come back unconverted, unlike the
            // warning lookups.
            ExecuteAsync(() => service.GetPrescriptionIdsThatHaveSlvWarnings(libItems), callback);
        }

        private static IList<OppfVarselSlv> ToVarsler(IEnumerable<System.Xml.Linq.XElement> elements)
        {
            // A null answer becomes an empty list, so none of the synchronous lookups returns
            // null. ToList makes the cast of each element to OppfVarselSlv run once, here, rather
            // than on every later enumeration.
            return elements == null ? new List<OppfVarselSlv>() : elements.Select(x => (OppfVarselSlv)x).ToList();
        }
    }
}
