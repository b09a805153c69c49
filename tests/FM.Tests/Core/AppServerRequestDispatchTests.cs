using System;
using System.Linq;
using System.ServiceModel;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Faults;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Exceptions;
using StructureMap;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The request contracts (IWcfRequestService and its admin and anonymous forms) carry a call to
    /// any service contract as a Request: the server takes the contract's implementation from the
    /// container and calls the method by name. What goes wrong reaches the client as a fault: the
    /// service's own faults as they are, any other exception as an UnexpectedFault with its message
    /// and a correlation id.
    /// </summary>
    [Collection("ObjectFactory")]
    public class AppServerRequestDispatchTests
    {
        public interface IProbeService
        {
            string Echo(string text, int times);

            void Fail(string text);

            void Refuse(string text);
        }

        public class ProbeService : IProbeService
        {
            public string Echo(string text, int times) => string.Concat(Enumerable.Repeat(text, times));

            public void Fail(string text) => throw new InvalidOperationException(text);

            public void Refuse(string text) => throw new ArgumentFaultException(text);
        }

        private static WcfRequestService Dispatcher()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.For<IProbeService>().Use<ProbeService>();
            });

            // The probe contract asks for no privilege, so no user is looked at.
            return new WcfRequestService(ObjectFactory.GetInstance<IServiceLocator>(), null, null);
        }

        private static Request Call(string method, params object[] parameters) =>
            new Request { InterfaceName = typeof(IProbeService).AssemblyQualifiedName, MethodName = method, Parameters = parameters.ToList() };

        [Fact]
        public void ARequestIsAnsweredByTheContractsImplementationFromTheContainer()
        {
            Assert.Equal("abab", Dispatcher().Invoke(Call(nameof(IProbeService.Echo), "ab", 2)));
        }

        [Fact]
        public void FailuresReachTheClientAsFaults()
        {
            var dispatcher = Dispatcher();

            var unexpected = Assert.Throws<FaultException<UnexpectedFault>>(() => dispatcher.Invoke(Call(nameof(IProbeService.Fail), "broken")));
            Assert.Equal("broken", unexpected.Detail.ErrorMessage);
            Assert.False(string.IsNullOrEmpty(unexpected.Detail.CorrelationId));

            var refused = Assert.Throws<ArgumentFaultException>(() => dispatcher.Invoke(Call(nameof(IProbeService.Refuse), "wrong")));
            Assert.Equal("wrong", refused.Detail.ErrorMessage);

            Assert.Contains("Unknown method", Assert.ThrowsAny<Exception>(() => dispatcher.Invoke(Call("Missing"))).Message);
            var unknownContract = new Request { InterfaceName = "FM.Common.ClientServerApi.IWcfNoSuchService", MethodName = "Echo", Parameters = new object[0] };
            Assert.Contains("Unknown interface", Assert.ThrowsAny<Exception>(() => dispatcher.Invoke(unknownContract)).Message);
        }
    }
}
