/*
 * Client-side proxy for the SLV warning service, forwarding each lookup through the inherited
 * Execute to the matching IWcfSlvWarningService operation. Most methods return IList<XElement>,
 * leaving the caller to read the warning XML. GetSlvWarningsForHandelsvare returns typed
 * SlvWarning objects, and GetPrescriptionIdsThatHaveSlvWarnings returns plain id strings. Ids are
 * forwarded as given, with no null or empty check.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfSlvWarningServiceProxy : WcfServiceProxy<IWcfSlvWarningService>, IWcfSlvWarningService
    {
        public WcfSlvWarningServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public IList<XElement> GetVarselSlvForVibItem(VibItem vibItem)
        {
            return Execute(x => x.GetVarselSlvForVibItem(vibItem));
        }

        public IList<XElement> GetVarselSlvByLegemiddelMerkevareId(string id)
        {
            return Execute(x => x.GetVarselSlvByLegemiddelMerkevareId(id));
        }

        public IList<XElement> GetVarselSlvByLegemiddelVirkestoffId(string id)
        {
            return Execute(x => x.GetVarselSlvByLegemiddelVirkestoffId(id));
        }

        public IList<XElement> GetVarselSlvByLegemiddelPakning(string id)
        {
            return Execute(x => x.GetVarselSlvByLegemiddelPakning(id));
        }

        public IList<SlvWarning> GetSlvWarningsForHandelsvare(string vareNr)
        {
            return Execute(x => x.GetSlvWarningsForHandelsvare(vareNr));
        }

        public IList<XElement> GetVarselSlvByRefusjonsGruppe(string id)
        {
            return Execute(x => x.GetVarselSlvByRefusjonsGruppe(id));
        }

        public IList<XElement> GetVarselSlvByHandelsvareAndRefusjonsGruppe(string varenummer, string refusjonsGruppeNr)
        {
            return Execute(x => x.GetVarselSlvByHandelsvareAndRefusjonsGruppe(varenummer, refusjonsGruppeNr));
        }

        /// <summary>
        /// Unlike the other lookups here this one takes a Guid, written fully qualified because
        /// this file does not import System.
        /// </summary>
        public IList<XElement> GetVarselSlvByLegemiddelBlanding(System.Guid preparationId)
        {
            return Execute(x => x.GetVarselSlvByLegemiddelBlanding(preparationId));
        }

        public IList<string> GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems)
        {
            // The whole libItems list goes to the service in a single Execute call, however many
            // items it holds.
            return Execute(x => x.GetPrescriptionIdsThatHaveSlvWarnings(libItems));
        }
    }
}
