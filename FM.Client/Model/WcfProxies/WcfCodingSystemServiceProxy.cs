/*
 * Sends coding system (kodeverk) requests to the server service. Each method captures its
 * arguments in a lambda over IWcfCodingSystemService and returns what the base Execute gives back
 * for it.
 */
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.Data.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Linq;
using System;
using VALMEBEX.Common.DataModel;
using FM.Common.ClientServerApi;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Client proxy for IWcfCodingSystemService: each member forwards one call unchanged to the application server
    /// through the base class Execute.
    /// </summary>
    public class WcfCodingSystemServiceProxy : WcfServiceProxy<IWcfCodingSystemService>, IWcfCodingSystemService
    {
        /// <summary>
        /// Only passes the locator on to the base constructor; this class keeps no fields of its
        /// own.
        /// </summary>
        public WcfCodingSystemServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public XElement GetCodingSystem(string infoId)
        {
            return Execute(x => x.GetCodingSystem(infoId));
        }

        public IList<XElement> GetCodingSystems(IList<string> infoIds)
        {
            return Execute(x => x.GetCodingSystems(infoIds));
        }

        /// <summary>
        /// The version is a System.Data.Linq.Binary and is captured in the lambda as given, so the
        /// server receives the caller's value untouched.
        /// </summary>
        public VersionedKodeverks GetNewerCodingSystemsOrNull(IList<string> infoIds, Binary version)
        {
            return Execute(x => x.GetNewerCodingSystemsOrNull(infoIds, version));
        }
    }
}
