/*
 * Handler for Verify messages whose ProcessMessage accepts the message and its context but
 * performs no action on them.
 */
using System;

using FM.Core.Framework;

namespace FM.Core.MessageHandlers.Verify
{
    public class VerifyMessageHandler : IMessageHandler<FM.Common.DataModel.MV.V2017_01_01.Verify>
    {
        public VerifyMessageHandler()
        {            
        }

        public void ProcessMessage(FM.Common.DataModel.MV.V2017_01_01.Verify message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
        {
        }
    }
}
