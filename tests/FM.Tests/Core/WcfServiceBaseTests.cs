namespace FM.Tests.Core
{
    using System;
    using System.IO;

    using FM.Common.ClientServerApi.Anonymous;
    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Tests.Client;

    using Xunit;

    /// <summary>
    /// The hosts a WCF service opens on its start are closed on its stop, so a restart opens them again
    /// on the same address. Run with the application server's config file (its settings for Mono).
    /// </summary>
    public class WcfServiceBaseTests
    {
        [Fact]
        public void AStoppedServiceStartsAgainOnTheSameAddress()
        {
            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FM.AppServer.exe.config")
            };
            // The domain is not unloaded: under Mono, unloading it while its WCF threads wind down can
            // crash the test process.
            var domain = AppDomain.CreateDomain("server", null, setup);
            var restart = (Restart)domain.CreateInstanceAndUnwrap(typeof(Restart).Assembly.FullName, typeof(Restart).FullName);

            Assert.Equal("started again", restart.Run(WcfServiceClientTests.FreePort()));
        }

        public class Restart : MarshalByRefObject
        {
            public string Run(int port)
            {
                var locator = new ServiceLocatorFake()
                    .Add(new CallRecorder<ISingletonServerConfiguration>().Instance)
                    .Add(new CallRecorder<ISystemServersList>().Instance)
                    .Add(new CallRecorder<ILog>().Instance);
                var service = new LoggingService(locator, new Uri($"net.tcp://localhost:{port}/"));
                service.Start();
                service.Stop();
                try
                {
                    service.Start();
                    return "started again";
                }
                catch (Exception e)
                {
                    return e.GetType().Name + ": " + e.Message;
                }
                finally
                {
                    service.Stop();
                }
            }
        }

        private class LoggingService : WcfServiceBase
        {
            private readonly Uri uri;

            public LoggingService(IServiceLocator serviceLocator, Uri uri) : base(serviceLocator)
            {
                this.uri = uri;
            }

            public override void Start()
            {
                StartService<WcfAnonymousLoggingService, IWcfAnonymousLoggingService>(uri);
            }
        }
    }
}
