namespace FM.Tests.Core
{
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Threading.Tasks;

    using FM.Common.DataModel.ApiCodes;
    using FM.Common.Framework.Logging;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.AppServer.WebServices;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The user management and EPJ API web services as the server hosts them when their settings are on:
    /// on localhost at their ports, answering a WCF client over SOAP. Without SQL Server the user lookup
    /// ends in the server's database failure, which the client gets as a fault, and the EPJ API's login
    /// check in its internal system error code. The EPJ API is hosted in the version its namespace setting
    /// names (2016-08-23 where it names none). With the setting off nothing listens.
    /// </summary>
    [Collection("ObjectFactory")]
    public class WebServiceHostTests
    {
        [Fact]
        public void TheUserManagementWebServiceAnswersOnLocalhostWhenItsSettingIsOn()
        {
            ApplicationServerBootstrapper.Bootstrap();
            var port = FreePort();
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_RunUserManagementService", a => true)
                .Answer("get_UserManagementServicePort", a => port)
                .Instance;
            var service = new UserManagementService(configuration, ObjectFactory.GetInstance<ILog>());

            StartOnAThreadOfItsOwn(service);
            var factory = new ChannelFactory<IUserManagementWebService>(new BasicHttpBinding(), new EndpointAddress(service.Address));
            try
            {
                Assert.Equal(ServiceState.Started, service.State);
                Assert.Equal($"http://localhost:{port}/UserManagementWebService", service.Address.ToString());
                var client = factory.CreateChannel();

                Assert.Equal("Pong", client.Ping());
                Assert.Contains("brukernavn", client.LesBrukerInfo(" "));
                Assert.ThrowsAny<FaultException>(() => client.LesBrukerInfo("lege"));
            }
            finally
            {
                factory.Abort();
                service.Stop();
            }
        }

        [Fact]
        public void TheEpjApiWebServiceAnswersInTheConfiguredVersionUnderItsName()
        {
            var port = FreePort();
            var service = StartedEpjApiWebService(port, "2024-08-12");
            var factory = new ChannelFactory<FM.Core.AppServer.WebServices.V2024_08_12.IEpjApiWebService>(new BasicHttpBinding(), new EndpointAddress(service.Address));
            try
            {
                Assert.Equal($"http://localhost:{port}/FMWebService", service.Address.ToString());
                var client = factory.CreateChannel();

                Assert.Equal("Pong in response of a ping: 1", client.Ping("1"));
                var login = new FM.Core.AppServer.WebServices.V2024_08_12.LoginInfo { BrukerNavn = "lege", Passord = "passord", HerId = "12345" };
                Assert.Equal(ReturnCode.InternalSystemError, client.LesCave(new FM.Core.AppServer.WebServices.V2024_08_12.LesCave { LoginInfo = login }).Returkode);
            }
            finally
            {
                factory.Abort();
                service.Stop();
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("2099-01-01")]
        public void TheEpjApiWebServiceIsHostedInThe2016_08_23VersionWhenItsSettingNamesNoOther(string namespaceSetting)
        {
            var service = StartedEpjApiWebService(FreePort(), namespaceSetting);
            var factory = new ChannelFactory<FM.Core.AppServer.WebServices.V2016_08_23.IEpjApiWebService>(new BasicHttpBinding(), new EndpointAddress(service.Address));
            try
            {
                Assert.Equal(ServiceState.Started, service.State);
                var client = factory.CreateChannel();

                Assert.Equal("Pong in response of a ping: 1", client.Ping("1"));
                var login = new FM.Core.AppServer.WebServices.V2016_08_23.LoginInfo { BrukerNavn = "lege", Passord = "passord", HerId = "12345" };
                Assert.Equal((int)ReturnCode.InternalSystemError, client.LesCave(new FM.Core.AppServer.WebServices.V2016_08_23.LesCave { LoginInfo = login }).Returkode);
            }
            finally
            {
                factory.Abort();
                service.Stop();
            }
        }

        [Fact]
        public void NothingIsHostedWhenTheSettingIsOff()
        {
            var service = new UserManagementService(new CallRecorder<IServerConfiguration>().Instance, null);

            service.Start();

            Assert.Equal(ServiceState.Stopped, service.State);
            Assert.Null(service.Address);
        }

        private static EpjApiWebServiceService StartedEpjApiWebService(int port, string namespaceSetting)
        {
            var locator = ApplicationServerBootstrapper.Bootstrap();
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_RunEpjApiWebService", a => true)
                .Answer("get_EpjApiWebServicePort", a => port)
                .Answer("get_EpjApiWebServiceName", a => "FMWebService")
                .Answer("get_EpjApiWebServiceNamespace", a => namespaceSetting)
                .Instance;
            var service = new EpjApiWebServiceService(configuration, locator, ObjectFactory.GetInstance<ILog>());
            StartOnAThreadOfItsOwn(service);
            return service;
        }

        /// <summary>
        /// Mono's WCF leaves an ambient transaction on the thread that opens a host (the help page's metadata
        /// binding flows transactions; its listener opens a TransactionScope over a new CommittableTransaction
        /// and never disposes it). On xunit's pool thread later tests' scopes would join it, abort it and fail,
        /// so the host is opened on a thread of its own.
        /// </summary>
        private static void StartOnAThreadOfItsOwn(WebServiceHostBase service)
        {
            Task.Factory.StartNew(service.Start, TaskCreationOptions.LongRunning).Wait();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
