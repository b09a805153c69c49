using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.AuthorizationExtensions;

namespace FM.Core.Framework.Wcf
{
    /// <summary>
    /// The request of the current WCF call (NonAdminAuthorizationManager, EpjApiWebServiceAuthorizationManager): the
    /// request message buffered, fresh copies of it, and the privileges (RequiredPrivilegeAttribute) of the service
    /// contract called. The contract is the one the request's action names; for the generic request service
    /// (IWcfRequestService.Invoke) it is the interface the Request names.
    /// </summary>
    public class OperationContextHelper : IOperationContextHelper
    {
        /// <summary>
        /// The interfaces of FM.Common by name (the first of each name), read from the assembly once rather than
        /// on every call the authorization managers check.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> InterfacesByName = new Lazy<Dictionary<string, Type>>(() =>
            typeof(IWcfRequestService).Assembly.GetTypes()
                .Where(type => type.IsInterface)
                .GroupBy(type => type.Name)
                .ToDictionary(group => group.Key, group => group.First()));

        public MessageBuffer GetRequestMessageFromContext(OperationContext operationContext)
        {
            var request = operationContext?.RequestContext?.RequestMessage;
            return request == null ? null : request.CreateBufferedCopy(int.MaxValue);
        }

        public Message CreateMessageFromMessageBuffer(MessageBuffer buffer)
        {
            return buffer?.CreateMessage();
        }

        public IList<string> GetRequiredPrivilegesForService(MessageBuffer buffer)
        {
            if (buffer == null)
            {
                return new List<string>();
            }

            var contract = GetCalledContract(buffer);
            if (contract == null)
            {
                return new List<string>();
            }

            return contract.GetCustomAttributes(typeof(RequiredPrivilegeAttribute), true)
                .Cast<RequiredPrivilegeAttribute>()
                .Where(attribute => attribute.Privilege != null)
                .Select(attribute => attribute.Privilege.V)
                .ToList();
        }

        private static Type GetCalledContract(MessageBuffer buffer)
        {
            using (var message = buffer.CreateMessage())
            {
                // The action is "{namespace}/{contract}/{operation}".
                var parts = (message.Headers.Action ?? string.Empty).Split('/');
                var contractName = parts.Length >= 2 ? parts[parts.Length - 2] : null;

                if (contractName == typeof(IWcfRequestService).Name && !message.IsEmpty)
                {
                    using (var reader = message.GetReaderAtBodyContents())
                    {
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element && reader.LocalName == nameof(Request.InterfaceName))
                            {
                                return Type.GetType(reader.ReadElementContentAsString());
                            }
                        }
                    }

                    return null;
                }

                Type contract;
                return !string.IsNullOrEmpty(contractName) && InterfacesByName.Value.TryGetValue(contractName, out contract) ? contract : null;
            }
        }
    }
}
