/*
 * Starts messaging for the master server role. It can start only when both the incoming and
 * outgoing messaging folders are configured. On start it first seeds the performance counters from
 * the persisted message counts. It then starts the outgoing service before the incoming one,
 * because the incoming service sends its acknowledgements through the processor the outgoing call
 * returns.
 */
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Framework.Monitoring;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.AppServer
{
    public class TibServiceForMasterRole : TibService
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly IMessagePersister messagePersister;
        private readonly IPerformanceCounterManager performanceCounterManager;

        public override IEnumerable<ServerRole> SupportedRoles
        {
            get
            {
                return ServerRoles.Master;
            }
        }

        public TibServiceForMasterRole(ITibRunnerService tibRunnerService, IServerConfiguration serverConfiguration, IMessagePersister messagePersister, IPerformanceCounterManager performanceCounterManager)
            : base(tibRunnerService)
        {
            this.serverConfiguration = serverConfiguration;
            this.messagePersister = messagePersister;
            this.performanceCounterManager = performanceCounterManager;
        }

        protected override bool CanStart
        {
            get
            {
                // Null, empty or whitespace-only folder settings all count as unset. Either one
                // unset blocks the start.
                return !string.IsNullOrWhiteSpace(serverConfiguration.OutgoingMessagingFolder) &&
                       !string.IsNullOrWhiteSpace(serverConfiguration.IncomingMessagingFolder);
            }
        }

        protected override void DoStart()
        {
            InititializePerformanceCounters();

            // Must come first: its returned processor becomes the incoming service's ack path. The
            // outgoing interaction type is also passed to the incoming call as the ack interaction
            // type.
            ITibPro ackTibPro = TibRunnerService.StartOutgoingFolderDroppingService(serverConfiguration.OutgoingMessagingFolder, OutgoingMessagesInteractionType);
            TibRunnerService.StartIncomingFolderDroppingService(serverConfiguration.IncomingMessagingFolder, IncomingMessagesInteractionType, OutgoingMessagesInteractionType, ackTibPro, serverConfiguration.Hl7IncomingMessagingFolder, serverConfiguration.Hl7PendingMessagingFolder, Hl7IncomingMessagesInteractionType);
        }

        private void InititializePerformanceCounters()
        {
            // Makes one `InitializeCounter` call per persisted count, keyed by interaction type
            // and state, so the counters begin from stored totals rather than zero.
            IEnumerable<MessageCount> currentMessageCounts = messagePersister.GetCurrentMessageCounts();

            foreach (MessageCount messageCount in currentMessageCounts)
            {
                performanceCounterManager.InitializeCounter(messageCount.InteractionType, messageCount.State, messageCount.Count);
            }
        }
    }
}
