/*
 * Each behavior, when constructed, installs a ServiceAuthorizationManager on the host's
 * ServiceAuthorizationBehavior, and WCF then asks that manager's CheckAccess about each incoming
 * message. The managers resolve what they check from the service locator inside a RequestScope.
 * They refuse a call by throwing an exception that names the reason instead of returning false,
 * and return true otherwise. The privilege checker is resolved once when the behavior is built and
 * shared by all calls, while user information and the staging state are resolved anew on every
 * call.
 */
namespace FM.Core.Framework.Wcf
{
    using System.Collections.ObjectModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Security;

    using FM.Common.DataModel;
    using FM.Common.Framework;

    // WcfServiceHost gives each host one authorization behavior by the namespace of its contract
    // (.Admin, .StagingModeOnly, the others) or by the RequiredPrivilege attribute on the contract;
    // the behavior sets the host's authorization manager.

    /// <summary>
    /// Sets the authorization manager of the host.
    /// </summary>
    public abstract class AuthorizationBehaviorBase : IServiceBehavior
    {
        /// <summary>
        /// The manager is set here in the constructor, so the empty IServiceBehavior methods below
        /// have nothing left to do; building the behavior for a host's authorization settings is
        /// what takes effect.
        /// </summary>
        protected AuthorizationBehaviorBase(ServiceAuthorizationBehavior authorization, ServiceAuthorizationManager manager)
        {
            authorization.ServiceAuthorizationManager = manager;
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }

    /// <summary>
    /// The services of FM.Common.ClientServerApi: a user with access to them, and not while the
    /// system is in staging mode.
    /// </summary>
    public class NonAdminAuthorizationBehavior : AuthorizationBehaviorBase
    {
        /// <summary>
        /// ICheckUserPrivilege is fetched from the locator once here and handed to the manager,
        /// which keeps it for the life of the host.
        /// </summary>
        public NonAdminAuthorizationBehavior(IServiceLocator serviceLocator, ServiceAuthorizationBehavior authorization)
            : base(authorization, new NonAdminAuthorizationManager(serviceLocator, serviceLocator.Get<ICheckUserPrivilege>()))
        {
        }
    }

    /// <summary>
    /// The services of the .Admin contracts: a user with access to the admin services.
    /// </summary>
    public class AdminAuthorizationBehavior : AuthorizationBehaviorBase
    {
        public AdminAuthorizationBehavior(IServiceLocator serviceLocator, ServiceAuthorizationBehavior authorization)
            : base(authorization, new AdminAuthorizationManager(serviceLocator, serviceLocator.Get<ICheckUserPrivilege>()))
        {
        }
    }

    /// <summary>
    /// The services of the .StagingModeOnly contracts: only while the system is in staging mode.
    /// </summary>
    public class StagingModeAuthorizationBehavior : AuthorizationBehaviorBase
    {
        /// <summary>
        /// No user is checked; the manager here consults only the staging-mode state.
        /// </summary>
        public StagingModeAuthorizationBehavior(IServiceLocator serviceLocator, ServiceAuthorizationBehavior authorization)
            : base(authorization, new StagingModeAuthorizationManager(serviceLocator))
        {
        }
    }

    /// <summary>
    /// A contract marked with RequiredPrivilege: a user who has that privilege.
    /// </summary>
    public class PrivilegeBasedAuthorizationBehavior : AuthorizationBehaviorBase
    {
        /// <summary>
        /// The privilege given here is fixed for the host, and every call to it is checked against
        /// this one privilege.
        /// </summary>
        public PrivilegeBasedAuthorizationBehavior(IServiceLocator serviceLocator, ServiceAuthorizationBehavior authorization, CodedString privilege)
            : base(authorization, new PrivilegeBasedAuthorizationManager(serviceLocator, serviceLocator.Get<ICheckUserPrivilege>(), privilege))
        {
        }
    }

    public class AdminAuthorizationManager : ServiceAuthorizationManager
    {
        private readonly IServiceLocator serviceLocator;

        private readonly ICheckUserPrivilege checkUserPrivilege;

        public AdminAuthorizationManager(IServiceLocator serviceLocator, ICheckUserPrivilege checkUserPrivilege)
        {
            this.serviceLocator = serviceLocator;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public override bool CheckAccess(OperationContext operationContext, ref Message message)
        {
            // The lookup of IUserInformation runs inside a RequestScope that is disposed before
            // CheckAccess returns or throws.
            using (new RequestScope())
            {
                var userInformation = serviceLocator.Get<IUserInformation>();
                // Both the user and whether the user is authenticated go to the checker, so the
                // decision for an unauthenticated caller rests with ICheckUserPrivilege.
                if (!checkUserPrivilege.HasAccessToAdminService(userInformation.User, userInformation.IsUserAuthenticated))
                {
                    // A denial is signalled only by this exception; the method never returns
                    // false.
                    throw new SecurityAccessDeniedException("Current user does not have access to the administration services.");
                }
            }

            return true;
        }
    }

    public class StagingModeAuthorizationManager : ServiceAuthorizationManager
    {
        private readonly IServiceLocator serviceLocator;

        public StagingModeAuthorizationManager(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public override bool CheckAccess(OperationContext operationContext, ref Message message)
        {
            using (new RequestScope())
            {
                // Resolved anew inside the scope on every call rather than kept in a field.
                if (!serviceLocator.Get<ISystemInStagingMode>().Staging)
                {
                    // Outside staging mode every call is refused with this exception, whichever
                    // user makes it.
                    throw new SystemOnlyAvailableInStagingModeException();
                }
            }

            return true;
        }
    }

    public class PrivilegeBasedAuthorizationManager : ServiceAuthorizationManager
    {
        private readonly IServiceLocator serviceLocator;

        private readonly ICheckUserPrivilege checkUserPrivilege;

        private readonly CodedString privilege;

        public PrivilegeBasedAuthorizationManager(IServiceLocator serviceLocator, ICheckUserPrivilege checkUserPrivilege, CodedString privilege)
        {
            this.serviceLocator = serviceLocator;
            this.checkUserPrivilege = checkUserPrivilege;
            this.privilege = privilege;
        }

        public override bool CheckAccess(OperationContext operationContext, ref Message message)
        {
            using (new RequestScope())
            {
                var userInformation = serviceLocator.Get<IUserInformation>();
                // The host's single privilege is checked together with the user and the
                // authentication flag; without it the call is refused below.
                if (!checkUserPrivilege.HasPrivilege(userInformation.User, privilege, userInformation.IsUserAuthenticated))
                {
                    throw new SecurityAccessDeniedException("Current user does not have the required privilege to invoke the requested service.");
                }
            }

            return true;
        }
    }
}
