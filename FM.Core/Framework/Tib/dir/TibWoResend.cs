/*
 * A background thread wakes once per Interval and calls ResendOnce. Each round fetches up to
 * MessagesPerRound waiting messages of the interaction type from the message persister. Each
 * message is then either resent through the interaction's processor with its raised send count
 * stored, or marked retry-limit-reached. Start, Stop and the loop share the stopped event, which
 * both paces the rounds and ends them.
 */
namespace FM.Core.Framework.Tib.dir
{
    using System;
    using System.Threading;

    using FM.Common.Framework.Logging;
    using FM.Core.Framework.Logging;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Framework.Tib.pro;

    /// <summary>
    /// Sends again the messages of one interaction type that have waited longer than
    /// minutesBeforeResend for their acknowledgement; a message sent sendAttempts times is moved to
    /// the retry-limit-reached messages instead. Looks once a minute.
    /// </summary>
    public class TibWoResend
    {
        private const int MessagesPerRound = 100;

        private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);

        private readonly string interactionType;

        private readonly ITibPro tibPro;

        private readonly int sendAttempts;

        private readonly int minutesBeforeResend;

        private readonly ILog log;

        private readonly IMessagePersister messagePersister;

        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        private Thread thread;

        public TibWoResend(string interactionType, ITibPro tibPro, int sendAttempts, int minutesBeforeResend, ILog log, IMessagePersister messagePersister)
        {
            this.interactionType = interactionType;
            this.tibPro = tibPro;
            this.sendAttempts = sendAttempts;
            this.minutesBeforeResend = minutesBeforeResend;
            this.log = log;
            this.messagePersister = messagePersister;
        }

        public void Start()
        {
            stopped.Reset();
            thread = new Thread(Work) { Name = "resend-" + interactionType, IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            stopped.Set();
            // Waits at most 550 ms for a round in progress; as a background thread it does not
            // hold up process exit if it is still running.
            thread?.Join(550);
        }

        private void Work()
        {
            // WaitOne returns false when the minute passes and true once Stop sets the event, so
            // the first round runs a minute after Start and no new round starts after Stop.
            while (!stopped.WaitOne(Interval))
            {
                try
                {
                    ResendOnce();
                }
                catch (Exception e)
                {
                    // An exception ends the current round, possibly partway through the batch, and
                    // is only logged; the thread lives on for the next minute.
                    log.TraceException(new MessageProcessingFailure("resend-" + interactionType, e));
                }
            }
        }

        internal void ResendOnce()
        {
            var messages = messagePersister.GetMessageToResend(interactionType, minutesBeforeResend, MessagesPerRound);
            if (messages.Count == 0)
            {
                return;
            }

            log.Trace(new GotMessagesToResend(interactionType, messages.Count));
            foreach (var context in messages)
            {
                // The count is checked before it is raised. With sendAttempts 3, a message at
                // SendCount 2 is resent as its third send and stored as 3; if it is fetched again,
                // it goes to the retry limit.
                if (context.SendCount >= sendAttempts)
                {
                    messagePersister.SetRetryLimitReached(context);
                    continue;
                }

                context.SendCount++;
                context.TibPro = tibPro;
                tibPro.ReSend(context);
                messagePersister.UpdateSendCount(context);
            }
        }
    }
}
