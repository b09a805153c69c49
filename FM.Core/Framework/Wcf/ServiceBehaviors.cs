/*
 * Every behavior here derives from a base whose ApplyDispatchBehavior walks the host's channel
 * dispatchers and their endpoints. It hands each to one of two hooks: one per channel dispatcher
 * and one per endpoint's dispatch runtime. Subclasses use the channel hook to add an error
 * handler, and the endpoint hook to install an instance provider or message inspectors. At call
 * time, the version inspector checks the request header and the instance provider builds the
 * service inside a request scope that it disposes on release. The error handler turns unexpected
 * exceptions into faults, and the address inspector adds a header to successful replies.
 */
namespace FM.Core.Framework.Wcf
{
    using System;
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    using FM.Common.ClientServerApi.Faults;
    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Common.Utilities;
    using FM.Core.AppServer;

    // The service behaviors WcfServiceHost adds to every host of the application server.

    /// <summary>
    /// A service behavior that only adds something to the dispatch runtime.
    /// </summary>
    public abstract class DispatchServiceBehaviorBase : IServiceBehavior
    {
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // ChannelDispatchers holds ChannelDispatcherBase items; any that is not a
            // ChannelDispatcher exposes neither endpoints nor error handlers to hook, so it is
            // skipped.
            foreach (var channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                var channelDispatcher = channelDispatcherBase as ChannelDispatcher;
                if (channelDispatcher == null)
                {
                    continue;
                }

                // A channel dispatcher serving two endpoints gets ApplyToChannel once and
                // ApplyToEndpoint twice, so per-channel additions such as an error handler are not
                // duplicated.
                ApplyToChannel(serviceDescription, channelDispatcher);
                foreach (var endpointDispatcher in channelDispatcher.Endpoints)
                {
                    ApplyToEndpoint(serviceDescription, endpointDispatcher.DispatchRuntime);
                }
            }
        }

        /// <summary>
        /// Both hooks do nothing by default; a subclass overrides only the one it needs.
        /// </summary>
        protected virtual void ApplyToChannel(ServiceDescription serviceDescription, ChannelDispatcher channelDispatcher)
        {
        }

        protected virtual void ApplyToEndpoint(ServiceDescription serviceDescription, DispatchRuntime dispatchRuntime)
        {
        }
    }

    /// <summary>
    /// Creates each call's service instance from the container, inside a request scope that lives
    /// until the instance is released, so the repositories of one call share one data context
    /// provider (and its connection).
    /// </summary>
    public class DependencyInjectionServiceBehavior : DispatchServiceBehaviorBase
    {
        private readonly IServiceLocator serviceLocator;

        public DependencyInjectionServiceBehavior(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        protected override void ApplyToEndpoint(ServiceDescription serviceDescription, DispatchRuntime dispatchRuntime)
        {
            // Each endpoint gets its own provider, and all of them create the host's service type.
            dispatchRuntime.InstanceProvider = new ServiceLocatorInstanceProvider(serviceLocator, serviceDescription.ServiceType);
        }

        private class ServiceLocatorInstanceProvider : IInstanceProvider
        {
            private readonly IServiceLocator serviceLocator;

            private readonly Type serviceType;

            public ServiceLocatorInstanceProvider(IServiceLocator serviceLocator, Type serviceType)
            {
                this.serviceLocator = serviceLocator;
                this.serviceType = serviceType;
            }

            public object GetInstance(InstanceContext instanceContext)
            {
                // The overload without a message does the same work.
                return GetInstance(instanceContext, null);
            }

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                // The scope is opened before the service is resolved, so the service's
                // dependencies are created within it. It is parked on the instance context because
                // ReleaseInstance gets no other handle to it.
                var scope = new RequestScope();
                instanceContext.Extensions.Add(new RequestScopeExtension(scope));
                return serviceLocator.Get(serviceType);
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
                // If no extension is found, as when GetInstance never ran for this context, only
                // the instance is disposed. The extension is removed before its scope is disposed,
                // so a later release on the same context cannot dispose that scope twice.
                var extension = instanceContext.Extensions.Find<RequestScopeExtension>();
                if (extension != null)
                {
                    instanceContext.Extensions.Remove(extension);
                    ((IDisposable)extension.Scope).Dispose();
                }

                (instance as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Holds the scope between GetInstance and ReleaseInstance; Attach and Detach do nothing
        /// because the extension only carries it.
        /// </summary>
        private class RequestScopeExtension : IExtension<InstanceContext>
        {
            public RequestScopeExtension(RequestScope scope)
            {
                Scope = scope;
            }

            public RequestScope Scope { get; }

            public void Attach(InstanceContext owner)
            {
            }

            public void Detach(InstanceContext owner)
            {
            }
        }
    }

    /// <summary>
    /// Turns every exception that is no FaultException into an UnexpectedFault with a correlation id
    /// the log also holds, so the client gets a fault it knows instead of a faulted channel.
    /// </summary>
    public class FallbackFaultContractServiceBehavior : DispatchServiceBehaviorBase
    {
        private readonly ILog log;

        public FallbackFaultContractServiceBehavior(ILog log)
        {
            this.log = log;
        }

        /// <summary>
        /// Added once per channel dispatcher, so every endpoint behind it shares one handler.
        /// </summary>
        protected override void ApplyToChannel(ServiceDescription serviceDescription, ChannelDispatcher channelDispatcher)
        {
            channelDispatcher.ErrorHandlers.Add(new FallbackErrorHandler(log));
        }

        private class FallbackErrorHandler : IErrorHandler
        {
            private readonly ILog log;

            public FallbackErrorHandler(ILog log)
            {
                this.log = log;
            }

            /// <summary>
            /// Returns true only for FaultException, telling WCF those errors need no more
            /// handling; any other exception returns false and gets its fault from ProvideFault
            /// below.
            /// </summary>
            public bool HandleError(Exception error)
            {
                return error is FaultException;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                // A FaultException already carries a fault the client's contract knows, so the
                // fault WCF built from it is left as it is.
                if (error is FaultException)
                {
                    return;
                }

                // The same id goes into the log line, which holds the whole exception text, and
                // into the fault, which holds only its message, so a client's report can be
                // matched to the log.
                var correlationId = SequentialGuid.NewGuid().ToString();
                log.Verbose($"Unexpected error (correlation id {correlationId}): {error}");
                var detail = new UnexpectedFault { CorrelationId = correlationId, ErrorMessage = error.Message };
                var faultException = new FaultException<UnexpectedFault>(detail, new FaultReason(error.Message));
                var messageFault = faultException.CreateMessageFault();
                // The new message uses the version of the incoming channel and the action of the
                // typed fault, replacing whatever fault WCF had prepared.
                fault = Message.CreateMessage(version, messageFault, faultException.Action);
            }
        }
    }

    /// <summary>
    /// Refuses a call whose client sends another system version than the server's (in the
    /// SystemVersion header); calls without the header (the EPJ web services) pass.
    /// </summary>
    public class ValidateSystemVersionHeaderServiceBehavior : DispatchServiceBehaviorBase
    {
        protected override void ApplyToEndpoint(ServiceDescription serviceDescription, DispatchRuntime dispatchRuntime)
        {
            dispatchRuntime.MessageInspectors.Add(new Inspector());
        }

        private class Inspector : IDispatchMessageInspector
        {
            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                var index = request.Headers.FindHeader(WcfConfiguration.SystemVersionHeaderName(), WcfConfiguration.SystemVersionHeaderNamespace());
                if (index >= 0)
                {
                    var clientVersion = request.Headers.GetHeader<string>(index);
                    var serverVersion = WcfConfiguration.SystemVersion();
                    // The strings are compared exactly, so any difference, even in case or
                    // spacing, refuses the call before the operation runs.
                    if (clientVersion != serverVersion)
                    {
                        throw new ClientAndServerVersionMismatchException(clientVersion, serverVersion);
                    }
                }

                // No correlation state is needed, as BeforeSendReply does nothing.
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState)
            {
            }
        }
    }

    /// <summary>
    /// Adds the addresses of the application servers now running to every reply (the ServerAddresses
    /// header), so the clients learn where to go when this server stops.
    /// </summary>
    public class InjectActiveServerAddressesHeaderBehavior : DispatchServiceBehaviorBase
    {
        private readonly ISystemServersList systemServersList;

        private readonly ISingletonServerConfiguration singletonServerConfiguration;

        public InjectActiveServerAddressesHeaderBehavior(ISystemServersList systemServersList, ISingletonServerConfiguration singletonServerConfiguration)
        {
            this.systemServersList = systemServersList;
            this.singletonServerConfiguration = singletonServerConfiguration;
        }

        protected override void ApplyToEndpoint(ServiceDescription serviceDescription, DispatchRuntime dispatchRuntime)
        {
            // Each endpoint's inspector shares the one server list given to the behavior.
            dispatchRuntime.MessageInspectors.Add(new Inspector(systemServersList));
        }

        private class Inspector : IDispatchMessageInspector
        {
            private readonly ISystemServersList systemServersList;

            public Inspector(ISystemServersList systemServersList)
            {
                this.systemServersList = systemServersList;
            }

            public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
            {
                return null;
            }

            public void BeforeSendReply(ref Message reply, object correlationState)
            {
                // Fault replies and a missing reply get no header; only successful replies carry
                // the list.
                if (reply == null || reply.IsFault)
                {
                    return;
                }

                // The list is fetched anew for every reply rather than cached; a null list adds no
                // header.
                var addresses = systemServersList.GetActiveServerAddresses();
                if (addresses != null)
                {
                    reply.Headers.Add(MessageHeader.CreateHeader(WcfConfiguration.ServerAddressesHeaderName(), WcfConfiguration.ServerAddressesHeaderNamespace(), addresses));
                }
            }
        }
    }
}
