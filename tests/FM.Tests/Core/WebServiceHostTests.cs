namespace FM.Tests.Core
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.ServiceModel;

    using FM.Common.Framework.Logging;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.AppServer.WebServices;

    using StructureMap;

    using Xunit;

    /// <summary>
    /// The user management web service as the server hosts it when its setting is on: on localhost at
    /// its port, answering a WCF client over SOAP. Without SQL Server the user lookup ends in the
    /// server's database failure, which the client gets as a fault. With the setting off nothing listens.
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

            service.Start();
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
        public void NothingIsHostedWhenTheSettingIsOff()
        {
            var service = new UserManagementService(new CallRecorder<IServerConfiguration>().Instance, null);

            service.Start();

            Assert.Equal(ServiceState.Stopped, service.State);
            Assert.Null(service.Address);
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
