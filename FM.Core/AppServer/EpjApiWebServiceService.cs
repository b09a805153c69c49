/*
 * Runs one version of the EPJ API web service as an application server service. CreateHost looks
 * up the configured version string in a static table of service class and contract pairs, then
 * passes that pair, the port, name, security and authentication settings, and a new authorization
 * manager to the base class's Host method. Every setting is read from configuration when
 * CreateHost is called, not when the object is built. Enabled reads the RunEpjApiWebService
 * setting.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.AppServer.WebServices;

    /// <summary>
    /// Hosts the EPJ API web service when RunEpjApiWebService is on, on EpjApiWebServicePort under
    /// EpjApiWebServiceName, in the version that EpjApiWebServiceNamespace names (the version whose
    /// LoginInfo EpjApiWebServiceAuthorizationManager reads; 2016-08-23 when it names none), guarded by
    /// that authorization manager.
    /// </summary>
    public class EpjApiWebServiceService : WebServiceHostBase
    {
        /// <summary>
        /// The service class and contract of each version, by the namespace setting's value.
        /// </summary>
        private static readonly Dictionary<string, Tuple<Type, Type>> Versions = new Dictionary<string, Tuple<Type, Type>>
        {
            { "2016-08-23", Tuple.Create(typeof(WebServices.EpjApiWebService), typeof(WebServices.V2016_08_23.IEpjApiWebService)) },
            { "2017-06-13", Tuple.Create(typeof(WebServices.V2017_06_13.EpjApiWebService), typeof(WebServices.V2017_06_13.IEpjApiWebService)) },
            { "2017-11-01", Tuple.Create(typeof(WebServices.V2017_11_01.EpjApiWebService), typeof(WebServices.V2017_11_01.IEpjApiWebService)) },
            { "2018-05-03", Tuple.Create(typeof(WebServices.V2018_05_03.EpjApiWebService), typeof(WebServices.V2018_05_03.IEpjApiWebService)) },
            { "2018-07-30", Tuple.Create(typeof(WebServices.V2018_07_30.EpjApiWebService), typeof(WebServices.V2018_07_30.IEpjApiWebService)) },
            { "2019-04-30", Tuple.Create(typeof(WebServices.V2019_04_30.EpjApiWebService), typeof(WebServices.V2019_04_30.IEpjApiWebService)) },
            { "2019-07-26", Tuple.Create(typeof(WebServices.V2019_07_26.EpjApiWebService), typeof(WebServices.V2019_07_26.IEpjApiWebService)) },
            { "2022-05-18", Tuple.Create(typeof(WebServices.V2022_05_18.EpjApiWebService), typeof(WebServices.V2022_05_18.IEpjApiWebService)) },
            { "2024-08-12", Tuple.Create(typeof(WebServices.V2024_08_12.EpjApiWebService), typeof(WebServices.V2024_08_12.IEpjApiWebService)) }
        };

        private readonly IServerConfiguration serverConfiguration;

        private readonly IServiceLocator serviceLocator;

        private readonly ILog log;

        /// <summary>
        /// The service locator and the log are used only to build the authorization manager in
        /// CreateHost.
        /// </summary>
        public EpjApiWebServiceService(IServerConfiguration serverConfiguration, IServiceLocator serviceLocator, ILog log)
        {
            this.serverConfiguration = serverConfiguration;
            this.serviceLocator = serviceLocator;
            this.log = log;
        }

        /// <summary>
        /// ApplicationServer starts services in ascending Priority order, so this one starts after
        /// any service with a Priority below 2.
        /// </summary>
        public override int Priority => 2;

        /// <summary>
        /// ApplicationServer uses this name in its start failure messages, in the form "EPJ API web
        /// service: message".
        /// </summary>
        public override string Name => "EPJ API web service";

        protected override bool Enabled => serverConfiguration.RunEpjApiWebService;

        protected override ServiceHost CreateHost()
        {
            // As EpjApiWebServiceAuthorizationManager reads it: a missing or unknown version is 2016-08-23.
            var version = serverConfiguration.EpjApiWebServiceNamespace;
            // The null check comes first because Dictionary.TryGetValue throws on a null key. For
            // example, "2018-05-03" selects the V2018_05_03 pair, while "2020-01-01" is not in the
            // table and falls back to the 2016-08-23 entry.
            if (version == null || !Versions.TryGetValue(version, out var types))
            {
                types = Versions["2016-08-23"];
            }

            // Item1 is the service class and Item2 its contract. A new authorization manager is
            // created each time a host is created.
            return Host(
                types.Item1,
                types.Item2,
                serverConfiguration.EpjApiWebServicePort,
                serverConfiguration.EpjApiWebServiceName,
                serverConfiguration.EpjApiWebServiceIsSecure,
                serverConfiguration.EpjApiWebServiceUseWindowsAuthentication,
                new EpjApiWebServiceAuthorizationManager(serviceLocator, serverConfiguration, log));
        }
    }
}
