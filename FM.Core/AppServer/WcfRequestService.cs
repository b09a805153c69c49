/*
 * Dispatches generic requests that name an interface and a method. Invoke resolves the interface
 * type by name, checks the privileges declared on it, gets an implementation from the service
 * locator, and calls the method by reflection. Any exception that is not already a FaultException
 * becomes a FaultException<UnexpectedFault> with a new correlation id, so clients always receive a
 * typed fault.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Security;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.AuthorizationExtensions;
using FM.Common.ClientServerApi.Faults;
using FM.Common.Framework;
using FM.Common.Utilities;

namespace FM.Core.AppServer
{
    public class WcfRequestService : IWcfAdminRequestService, IWcfRequestService, IWcfAnonymousRequestService
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IUserInformation userInformation;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public WcfRequestService(IServiceLocator serviceLocator, IUserInformation userInformation, ICheckUserPrivilege checkUserPrivilege)
        {
            this.serviceLocator = serviceLocator;
            this.userInformation = userInformation;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public object Invoke(Request request)
        {
            // Type.GetType returns null instead of throwing for unknown names. A name that is not
            // assembly-qualified is looked up only in the calling assembly and mscorlib.
            var requestedType = Type.GetType(request.InterfaceName);
            if (requestedType == null || !requestedType.IsInterface)
            {
                throw new Exception(string.Format("Unknown interface: {0}", request.InterfaceName));
            }

            // Only attributes on the interface are read, so privileges cannot be set per method.
            var requiredPrivileges = requestedType.GetCustomAttributes(typeof(RequiredPrivilegeAttribute), true).Cast<RequiredPrivilegeAttribute>().ToList();

            // Interfaces without the attribute skip the privilege check entirely.
            if (requiredPrivileges.Any())
            {
                if (!checkUserPrivilege.HasRequiredAccessPrivileges(userInformation.User, requiredPrivileges.Select(x => x.Privilege.V).ToList(),
                    userInformation.IsUserAuthenticated))
                {
                    throw new SecurityAccessDeniedException("Current user does not have the required privilege to invoke the requested service.");
                }
            }

            var service = serviceLocator.Get(requestedType);
            // Overloaded names make GetMethod throw AmbiguousMatchException here, outside the try
            // block, so that error is not wrapped as a fault.
            var method = requestedType.GetMethod(request.MethodName);
            if (method == null)
            {
                throw new Exception(string.Format("Unknown method: {0}", request.MethodName));
            }

            try
            {
                // The parameter count and types must match the method's signature, or Invoke
                // throws and the error is wrapped below.
                return method.Invoke(service, request.Parameters.ToArray());
            }
            catch (FaultException)
            {
                throw;
            }
            catch (TargetInvocationException tie)
            {
                // Reflection wraps errors from the called method in TargetInvocationException.
                // Unwrapping passes the real fault or message on to the client.
                if (tie.InnerException is FaultException)
                {
                    // Rethrowing the inner exception object replaces its original stack trace.
                    throw tie.InnerException;
                }

                if (tie.InnerException != null)
                {
                    throw CreateFaultException(tie.InnerException);
                }

                throw CreateFaultException(tie);
            }
            catch (Exception ex)
            {
                throw CreateFaultException(ex);
            }
        }

        private static FaultException<UnexpectedFault> CreateFaultException(Exception e)
        {
            // ErrorDetail holds the full ToString output (type, message and stack trace), and this
            // is sent to the client.
            return new FaultException<UnexpectedFault>(new UnexpectedFault
            {
                CorrelationId = SequentialGuid.NewGuid().ToString(),
                ErrorMessage = e.Message,
                ErrorDetail = e.ToString()
            });
        }
    }
}
