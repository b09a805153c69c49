/*
 * Builds message-processing runners and starts them, one per interaction type, keeping each in a
 * dictionary so callers can later fetch its input stage or stop all of them. Each Start method
 * takes the shared log, `ITibMo` and message persister from the service locator and builds an
 * input stage. Where it has one, a processor and output stage are attached to that input. The
 * input is then passed to `StartTibRunner`, which starts the runner and records it. The outgoing
 * service returns the processor that the incoming service needs for acknowledgements, so the
 * outgoing service has to be started first.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.dir;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Framework.Tib.pro;
using FM.Core.Tib.AppRec;
using FM.Core.Tib.Hl7;
using FM.Core.Tib.MsgHead;

namespace FM.Core.AppServer
{
    public class TibRunnerService : ITibRunnerService
    {
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Keyed by interaction type. Only `StartTibRunner` adds entries, and `GetTibBit` and
        /// `StopAll` read them. An interaction type can be registered only once, because
        /// `Dictionary.Add` throws `ArgumentException` on a repeated key.
        /// </summary>
        private readonly IDictionary<string, TibServiceRunner> runners = new Dictionary<string, TibServiceRunner>();

        public TibRunnerService(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Returns the input stage of the runner started for `interactionType`.
        /// </summary>
        public ITibBitIn GetTibBit(string interactionType)
        {
            // An unknown type raises `ArgumentException` with a readable message instead of the
            // dictionary's `KeyNotFoundException`.
            if (!runners.ContainsKey(interactionType))
            {
                throw new ArgumentException(string.Format("A Tib service for {0} has not been started.", interactionType), "interactionType");
            }

            return runners[interactionType].TibBitIn;
        }

        /// <summary>
        /// Starts a runner that watches `incomingFolder`. Each message goes through
        /// `IncomingMsgHeadTibPro` to the pipeline output. Acknowledgements go out through
        /// `ackTibPro`, tagged with `interactionTypeForAcks`. A second HL7 runner is started as
        /// well, but only when an HL7 folder is given.
        /// </summary>
        public void StartIncomingFolderDroppingService(string incomingFolder, string interactionType, string interactionTypeForAcks, ITibPro ackTibPro, string incomingHl7Folder, string hl7PendingFolder, string hl7InteractionType)
        {
            ILog log = serviceLocator.Get<ILog>();
            ITibMo tibMo = serviceLocator.Get<ITibMo>();
            IMessagePersister messagePersister = serviceLocator.Get<IMessagePersister>();
            IAckHandler ackHandler = serviceLocator.Get<IAckHandler>();

            PipelineTibBitOut pipelineTibBitOut = new PipelineTibBitOut(serviceLocator);

            // This is the only input built here that gets the ack handler and a folder monitor,
            // because it reads from a watched folder.
            MsgHeadTibBitIn msgHeadTibBitIn = new MsgHeadTibBitIn(serviceLocator.Get<IFolderMonitor>(), tibMo, interactionType, log, messagePersister, ackHandler)
                                              {
                                                  TibPro = new IncomingMsgHeadTibPro(pipelineTibBitOut, interactionTypeForAcks, log, serviceLocator),
                                                  AckTibPro = ackTibPro,
                                                  Folder = incomingFolder,
                                                  ExpectAck = true,
                                              };
            StartTibRunner(msgHeadTibBitIn, interactionType, 0, 0, false);

            // A null or empty `incomingHl7Folder` skips the HL7 runner. `hl7PendingFolder` and
            // `hl7InteractionType` are then ignored.
            if (!string.IsNullOrEmpty(incomingHl7Folder))
            {
                Hl7TibBitOut hl7TibBitOut = new Hl7TibBitOut(serviceLocator);

                // Built with no interaction type and no ack handler, which fits `ExpectAck` being
                // false for HL7 input.
                DuplicatesResolvedTibBitIn hl7TibBitIn = new DuplicatesResolvedTibBitIn(serviceLocator.Get<IFolderMonitor>(), tibMo, null, log, messagePersister, null)
                                                         {
                                                             TibPro = new Hl7TibPro(hl7TibBitOut),
                                                             Folder = incomingHl7Folder,
                                                             PendingFolder = hl7PendingFolder,
                                                             ExpectAck = false,
                                                         };
                // Registered under `hl7InteractionType`. If it equals `interactionType`, the `Add`
                // in `StartTibRunner` throws.
                StartTibRunner(hl7TibBitIn, hl7InteractionType, 0, 0, false);
            }
        }

        /// <summary>
        /// Starts a runner that has no folder monitor. Its processor writes messages into
        /// `outgoingFolder` through `FolderDroppingTibBitOut`. The processor is returned so the
        /// caller can pass it to `StartIncomingFolderDroppingService` as the ack processor.
        /// </summary>
        public ITibPro StartOutgoingFolderDroppingService(string outgoingFolder, string interactionType)
        {
            ILog log = serviceLocator.Get<ILog>();
            ITibMo tibMo = serviceLocator.Get<ITibMo>();
            IMessagePersister messagePersister = serviceLocator.Get<IMessagePersister>();

            OutgoingMsgHeadTibPro msgHeadTibPro = new OutgoingMsgHeadTibPro(new FolderDroppingTibBitOut(outgoingFolder));
            MsgHeadTibBitIn msgHeadTibBitIn = new MsgHeadTibBitIn(null, tibMo, interactionType, log, messagePersister, null)
                                              {
                                                  TibPro = msgHeadTibPro,
                                                  ExpectAck = true,
                                              };
            StartTibRunner(msgHeadTibBitIn, interactionType, 0, 0, false);

            return msgHeadTibPro;
        }

        /// <summary>
        /// Starts a runner whose input has no processor attached. The `persistOnly` flag makes
        /// `StartTibRunner` call `StartForPersistingOnly` instead of `StartAll`.
        /// </summary>
        public void StartPersistOutgoingMessageService(string interactionType)
        {
            ILog log = serviceLocator.Get<ILog>();
            ITibMo tibMo = serviceLocator.Get<ITibMo>();
            IMessagePersister messagePersister = serviceLocator.Get<IMessagePersister>();

            MsgHeadTibBitIn msgHeadTibBitIn = new MsgHeadTibBitIn(null, tibMo, interactionType, log, messagePersister, null)
                                              {
                                                  ExpectAck = true,
                                              };

            StartTibRunner(msgHeadTibBitIn, interactionType, 0, 0, true);
        }

        /// <summary>
        /// Stops every runner but leaves them in the dictionary. `GetTibBit` still returns their
        /// inputs afterwards, and starting the same interaction type again would throw.
        /// </summary>
        public void StopAll()
        {
            foreach (TibServiceRunner runner in runners.Values)
            {
                runner.Stop();
            }
        }

        /// <summary>
        /// Every caller in this class passes 0 for `minutesBeforeResend` and `sendAttempts`. The
        /// runner is started before it is added, so a duplicate type throws only after that second
        /// runner is already running.
        /// </summary>
        private void StartTibRunner(ITibBitIn tibBitIn, string interactionType, int minutesBeforeResend, int sendAttempts, bool persistOnly)
        {
            ITibDir tibDir = serviceLocator.Get<ITibDir>();

            TibServiceRunner tibServiceRunner = new TibServiceRunner(interactionType, tibBitIn, tibDir)
                                                {
                                                    MinutesBeforeResend = minutesBeforeResend,
                                                    SendAttempts = sendAttempts
                                                };

            if (persistOnly)
            {
                tibServiceRunner.StartForPersistingOnly();
            }
            else
            {
                tibServiceRunner.StartAll();
            }

            runners.Add(interactionType, tibServiceRunner);
        }
    }
}
