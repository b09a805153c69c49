/*
 * Starts messaging for the slave server role. It always can start, and it only starts a
 * persist-only runner for outgoing messages, with no folders and no incoming processing.
 */
using System.Collections.Generic;
using FM.Common.Framework;

namespace FM.Core.AppServer
{
    public class TibServiceForSlaveRole : TibService
    {
        public override IEnumerable<ServerRole> SupportedRoles
        {
            get
            {
                return ServerRoles.Slave;
            }
        }

        public TibServiceForSlaveRole(ITibRunnerService tibRunnerService)
            : base(tibRunnerService)
        {
        }

        protected override bool CanStart
        {
            get
            {
                return true;
            }
        }

        protected override void DoStart()
        {
            TibRunnerService.StartPersistOutgoingMessageService(OutgoingMessagesInteractionType);
        }
    }
}
