/*
 * Builds a WCF service host with one endpoint for a service class and its contract. It configures
 * the host in a fixed order: fault contracts and serializer per operation, per-call transactional
 * behaviors with throttling, custom credentials, an authorization behavior chosen from the
 * contract's privilege attributes or namespace, and then dependency injection, fault fallback and
 * header behaviors. Every operation requires a transaction scope that completes automatically, and
 * exception details are left out of faults. The namespace decides access: .Anonymous allows
 * anonymous tokens, .StagingModeOnly selects staging authorization, and .Admin selects admin
 * authorization.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using FM.Common.ClientServerApi.AuthorizationExtensions;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.AppServer;

namespace FM.Core.Framework.Wcf
{
    public class WcfServiceHost<TService, TContract> : ServiceHost where TService : TContract
    {
        /// <summary>
        /// WcfConfiguration turns the base address into the service's URI before ServiceHost
        /// receives it.
        /// </summary>
        public WcfServiceHost(Uri baseAddress, IServiceLocator serviceLocator): base(typeof(TService), new[] { WcfConfiguration.UriForService<TContract>(baseAddress) })
        {
            // The empty relative address puts the endpoint at that URI itself.
            this.AddServiceEndpoint(typeof(TContract), WcfConfiguration.BindingForService(true), "");

            // This runs after AddServiceEndpoint, so the endpoint just added is included.
            foreach (var endpoint in this.Description.Endpoints)
            {
                foreach (var operation in endpoint.Contract.Operations)
                {
                    var faults = operation.Faults;
                    var ns = operation.DeclaringContract.Namespace;
                    var name = operation.DeclaringContract.Name;
                    var actionName = operation.Name;

                    WcfConfiguration.ApplyFaultContracts(faults, ns, name, actionName);
                    WcfConfiguration.ApplyNetDataContractSerializer(operation);
                }
            }

            // GetServiceBehaviour returns an existing behavior or adds a new one, so these
            // settings apply whether or not the service class declared them.
            var serviceDebugBehavior = GetServiceBehaviour<ServiceDebugBehavior>();
            serviceDebugBehavior.IncludeExceptionDetailInFaults = false;

            var serviceBehaviourAttribute = GetServiceBehaviour<ServiceBehaviorAttribute>();
            serviceBehaviourAttribute.IncludeExceptionDetailInFaults = false;
            // PerCall with Single concurrency gives each call its own service instance, used by
            // one thread at a time.
            serviceBehaviourAttribute.InstanceContextMode = InstanceContextMode.PerCall;
            serviceBehaviourAttribute.ConcurrencyMode = ConcurrencyMode.Single;
            serviceBehaviourAttribute.TransactionAutoCompleteOnSessionClose = false;
            serviceBehaviourAttribute.TransactionIsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
            // Format "c" writes the invariant TimeSpan form, for example 00:05:00 for five
            // minutes, because this property takes a string.
            serviceBehaviourAttribute.TransactionTimeout = WcfConfiguration.GetTransactionTimeout().ToString("c");
            serviceBehaviourAttribute.ReleaseServiceInstanceOnTransactionComplete = true;
            // A second pass over the operations makes each one run in a transaction that completes
            // when the operation returns without an unhandled exception.
            foreach (var endpoint in this.Description.Endpoints)
            {
                foreach (var operation in endpoint.Contract.Operations)
                {
                    var operationBehavior = GetOperationBehavior<OperationBehaviorAttribute>(operation);
                    operationBehavior.TransactionScopeRequired = true;
                    operationBehavior.TransactionAutoComplete = true;
                }
            }

            serviceBehaviourAttribute.MaxItemsInObjectGraph = WcfConfiguration.GetMaxItemsInObjectGraph();

            var throttlingBehavior = GetServiceBehaviour<ServiceThrottlingBehavior>();
            throttlingBehavior.MaxConcurrentCalls = WcfConfiguration.GetMaxConcurrentCalls();
            // Instances are capped at the same value as calls, since per-call mode uses one
            // instance per call.
            throttlingBehavior.MaxConcurrentInstances = WcfConfiguration.GetMaxConcurrentCalls();
            // A server-specific session limit takes precedence; when it is null, the
            // WcfConfiguration default is used.
            throttlingBehavior.MaxConcurrentSessions = serviceLocator.Get<ISingletonServerConfiguration>().MaxConcurrentSession ?? WcfConfiguration.GetMaxConcurrentSessions();

            // Replacing service credentials so that service allows anonymous access
            var anonymousAccessAllowed = typeof(TContract).Namespace.EndsWith(".Anonymous");

            // Removing it first leaves WcfServiceCredentialsBehavior as the only credentials
            // behavior; the service class name becomes the service name shown in authentication
            // failure messages.
            this.Description.Behaviors.Remove<ServiceCredentials>();
            this.Description.Behaviors.Add(new WcfServiceCredentialsBehavior(anonymousAccessAllowed, typeof(TService).Name));

            // Check whether service is a staging service or not
            var isStagingService = typeof(TContract).Namespace.Contains(".StagingModeOnly");

            // Add privilege based authorization behavior if defined
            var privilegeAttributes =
                typeof (TContract).GetCustomAttributes(typeof (RequiredPrivilegeAttribute), true).Cast<RequiredPrivilegeAttribute>().ToList();
            // Privilege attributes take precedence over the namespace rules below. When any are
            // present, one PrivilegeBasedAuthorizationBehavior is added per attribute, and no
            // staging, admin or non-admin behavior is added.
            if (privilegeAttributes.Any())
            {
                foreach (var requiredPrivilege in privilegeAttributes)
                {
                    Description.Behaviors.Add(new PrivilegeBasedAuthorizationBehavior(serviceLocator, Authorization, requiredPrivilege.Privilege));
                }
            }

            // If it is not an anonymous service type, add appropriate authorization behavior 
            // in addition to the BASIC authentication behavior that was added in WcfConfiguration.BindingForService
            else if ((!anonymousAccessAllowed) || isStagingService)
            {
                // Check whether service is a staging service or not
                if (isStagingService)
                {
                    // Staging services get staging authorization even when their namespace also
                    // ends in .Anonymous.
                    Description.Behaviors.Add(new StagingModeAuthorizationBehavior(serviceLocator, Authorization));
                }

                // Check whether service is an admin service or not
                else if (typeof(TContract).Namespace.EndsWith(".Admin"))
                {
                    // For example, a contract in a namespace ending in .Admin, with no privilege
                    // attributes, gets admin authorization.
                    Description.Behaviors.Add(new AdminAuthorizationBehavior(serviceLocator, Authorization));
                }

                // If its not an admin or anonymous service, its assumed to be a non-admin service
                else 
                {
                    Description.Behaviors.Add(new NonAdminAuthorizationBehavior(serviceLocator, Authorization));
                }
            }
            
            // Anonymous non-staging contracts without privilege attributes reach this point with
            // no authorization behavior; the behaviors from here on are added for every service.
            Description.Behaviors.Add(new DependencyInjectionServiceBehavior(serviceLocator));

            Description.Behaviors.Add(new FallbackFaultContractServiceBehavior(serviceLocator.Get<ILog>()));

            Description.Behaviors.Add(new ValidateSystemVersionHeaderServiceBehavior());

            Description.Behaviors.Add(new InjectActiveServerAddressesHeaderBehavior(serviceLocator.Get<ISystemServersList>(), serviceLocator.Get<ISingletonServerConfiguration>()));
        }

        /// <summary>
        /// Returns the first behavior of the type, adding a new default one when none exists, so
        /// callers can configure it in place.
        /// </summary>
        private TBehavior GetServiceBehaviour<TBehavior>() where TBehavior : class, IServiceBehavior, new ()
        {
            var behaviour = this.Description.Behaviors.Find<TBehavior>();
            if (behaviour == null)
            {
                behaviour = new TBehavior();
                this.Description.Behaviors.Add(behaviour);
            }

            return behaviour;
        }

        /// <summary>
        /// Same find-or-add pattern for a single operation's behaviors; it is static because it
        /// touches only the given operation.
        /// </summary>
        private static TBehavior GetOperationBehavior<TBehavior>(OperationDescription operation) where TBehavior : class, IOperationBehavior, new()
        {
            var behavior = operation.Behaviors.Find<TBehavior>();
            if (behavior == null)
            {
                behavior = new TBehavior();
                operation.Behaviors.Add(behavior);
            }

            return behavior;
        }
    }
}
