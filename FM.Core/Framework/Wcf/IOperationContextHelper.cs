/*
 * Buffers a WCF request taken from an OperationContext and rebuilds a Message from that buffer. It
 * also reads required privilege names from the buffer; a MessageBuffer is used because a WCF
 * Message can be read only once.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FM.Core.Framework.Wcf
{
    public interface IOperationContextHelper
    {
        MessageBuffer GetRequestMessageFromContext(OperationContext operationContext);

        Message CreateMessageFromMessageBuffer(MessageBuffer buffer);

        IList<string> GetRequiredPrivilegesForService(MessageBuffer buffer);
    }
}
