using System;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using FM.Common.Framework;
using FM.Common.Framework.Wcf;
using VALMEBEX.Client.Framework.Wcf;

namespace FM.Client.Framework.Wcf
{
    /// <summary>
    /// Client side of one service contract of the application server. Each call opens a channel to
    /// the server over net.tcp with the binding, identity and serializer the server's WcfServiceHost
    /// uses (WcfConfiguration), trying the server addresses in the order the
    /// IServerAddressConnectionManager gives, and closes it when the call returns.
    /// </summary>
    /// <remarks>
    /// Each request carries the client's system version in the SystemVersion header; a
    /// ServerAddresses header (string[]) in the reply is handed to the connection manager. Both
    /// headers are in WcfConfiguration.SystemVersionHeaderNamespace().
    /// </remarks>
    public class WcfServiceClient<TContract> : IDisposable where TContract : class
    {
        private readonly IServerAddressConnectionManager serverAddressConnectionManager;
        private readonly IWcfServiceCredentials credentials;
        private readonly Dictionary<Uri, Tuple<ChannelFactory<TContract>, string, string>> factories = new Dictionary<Uri, Tuple<ChannelFactory<TContract>, string, string>>();
        private readonly object factoriesLock = new object();

        public WcfServiceClient(IServerAddressConnectionManager serverAddressConnectionManager, IWcfServiceCredentials credentials)
        {
            this.serverAddressConnectionManager = serverAddressConnectionManager;
            this.credentials = credentials;
        }

        /// <summary>
        /// The credentials sent with the next call.
        /// </summary>
        protected virtual IWcfServiceCredentials Credentials
        {
            get { return credentials; }
        }

        protected virtual Binding CreateBindingForService()
        {
            return WcfConfiguration.BindingForService(false);
        }

        protected void Execute(Action<TContract> call)
        {
            Execute<object>(x =>
            {
                call(x);
                return null;
            });
        }

        /// <summary>
        /// Runs the call on the first server that can be reached. Only a server that cannot be
        /// reached (no endpoint, too busy) moves on to the next address; any other fault, from the
        /// channel or from the service, goes to the caller.
        /// </summary>
        protected TResult Execute<TResult>(Func<TContract, TResult> call)
        {
            var result = default(TResult);
            var succeeded = false;
            Exception lastError = null;

            serverAddressConnectionManager.TryToConnect(baseAddress =>
            {
                var channel = ChannelFor(baseAddress);
                var communicationObject = (ICommunicationObject)channel;
                string[] serverAddresses = null;
                try
                {
                    using (new OperationContextScope((IContextChannel)channel))
                    {
                        OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(
                            WcfConfiguration.SystemVersionHeaderName(), WcfConfiguration.SystemVersionHeaderNamespace(), WcfConfiguration.SystemVersion()));

                        result = call(channel);

                        var incoming = OperationContext.Current.IncomingMessageHeaders;
                        var index = incoming == null ? -1 : incoming.FindHeader(WcfConfiguration.ServerAddressesHeaderName(), WcfConfiguration.ServerAddressesHeaderNamespace());
                        if (index >= 0)
                        {
                            serverAddresses = incoming.GetHeader<string[]>(index);
                        }
                    }
                    communicationObject.Close();
                    succeeded = true;
                }
                catch (Exception e) when (e is EndpointNotFoundException || e is ServerTooBusyException)
                {
                    communicationObject.Abort();
                    ForgetFactoryAfterAbort(baseAddress);
                    lastError = e;
                    return false;
                }
                catch
                {
                    communicationObject.Abort();
                    ForgetFactoryAfterAbort(baseAddress);
                    throw;
                }

                if (serverAddresses != null)
                {
                    serverAddressConnectionManager.UpdateServerAddresses(serverAddresses);
                }
                return true;
            });

            if (!succeeded)
            {
                throw lastError ?? new EndpointNotFoundException("No application server address to connect to " + typeof(TContract).Name + ".");
            }
            return result;
        }

        private TContract ChannelFor(Uri baseAddress)
        {
            var current = Credentials;
            var userName = current == null ? null : current.UserName;
            var password = current == null ? null : current.Password;

            lock (factoriesLock)
            {
                Tuple<ChannelFactory<TContract>, string, string> entry;
                if (!factories.TryGetValue(baseAddress, out entry) || entry.Item2 != userName || entry.Item3 != password)
                {
                    if (entry != null)
                    {
                        entry.Item1.Abort();
                    }
                    entry = Tuple.Create(CreateFactory(baseAddress, userName, password), userName, password);
                    factories[baseAddress] = entry;
                }
                return entry.Item1.CreateChannel();
            }
        }

        /// <summary>
        /// Where aborting a channel aborts its factory too (WcfConfiguration.ChannelAbortClosesFactory),
        /// the factory of that address is dropped, so the next call builds a new one.
        /// </summary>
        private void ForgetFactoryAfterAbort(Uri baseAddress)
        {
            if (WcfConfiguration.ChannelAbortClosesFactory())
            {
                lock (factoriesLock)
                {
                    factories.Remove(baseAddress);
                }
            }
        }

        private ChannelFactory<TContract> CreateFactory(Uri baseAddress, string userName, string password)
        {
            var address = new EndpointAddress(WcfConfiguration.UriForService<TContract>(baseAddress), WcfConfiguration.EndpointIdentityForService());
            var factory = new ChannelFactory<TContract>(CreateBindingForService(), address);

            foreach (var operation in factory.Endpoint.Contract.Operations)
            {
                WcfConfiguration.ApplyFaultContracts(operation.Faults, operation.DeclaringContract.Namespace, operation.DeclaringContract.Name, operation.Name);
                WcfConfiguration.ApplyNetDataContractSerializer(operation);
            }

            // Anonymous contracts still go through the user name token; the server lets them pass.
            factory.Credentials.UserName.UserName = userName ?? string.Empty;
            factory.Credentials.UserName.Password = password ?? string.Empty;
            factory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.Custom;
            factory.Credentials.ServiceCertificate.Authentication.CustomCertificateValidator = new WcfCertificateValidator();
            return factory;
        }

        public void Dispose()
        {
            lock (factoriesLock)
            {
                foreach (var entry in factories.Values)
                {
                    try
                    {
                        entry.Item1.Close();
                    }
                    catch (CommunicationException)
                    {
                        entry.Item1.Abort();
                    }
                    catch (TimeoutException)
                    {
                        entry.Item1.Abort();
                    }
                }
                factories.Clear();
            }
        }
    }

    /// <summary>
    /// A WcfServiceClient for the singleton proxies: it takes the connection manager from the
    /// service locator, and the credentials of the user signed in at the time of each call.
    /// </summary>
    public class WcfServiceProxy<TContract> : WcfServiceClient<TContract> where TContract : class
    {
        private readonly IServiceLocator serviceLocator;

        public WcfServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator.Get<IServerAddressConnectionManager>(), null)
        {
            this.serviceLocator = serviceLocator;
        }

        protected override IWcfServiceCredentials Credentials
        {
            get { return serviceLocator.TryGet<IWcfServiceCredentials>(); }
        }
    }
}
