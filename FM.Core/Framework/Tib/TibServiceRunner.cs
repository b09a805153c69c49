namespace FM.Core.Framework.Tib
{
    using FM.Core.Framework.Tib.bit;
    using FM.Core.Framework.Tib.dir;

    /// <summary>
    /// Runs one interaction type: registers its incoming TIB bit with the directory (which gives
    /// the interaction its queue and worker), starts the resending of unacknowledged messages when
    /// SendAttempts is set, and starts the bit. Started for persisting only, the interaction gets a
    /// queue without workers: its messages are stored as pending for a server that processes them.
    /// </summary>
    public class TibServiceRunner
    {
        private const int NumberOfWorkers = 1;

        private readonly ITibDir tibDir;

        private bool resending;

        private bool started;

        public TibServiceRunner(string interactionType, ITibBitIn tibBitIn, ITibDir tibDir)
        {
            InteractionType = interactionType;
            TibBitIn = tibBitIn;
            this.tibDir = tibDir;
        }

        public string InteractionType { get; }

        public ITibBitIn TibBitIn { get; }

        public int MinutesBeforeResend { get; set; }

        public int SendAttempts { get; set; }

        public void StartAll()
        {
            tibDir.IncomingTibBitAboutToStart(TibBitIn, NumberOfWorkers);
            if (SendAttempts > 0)
            {
                tibDir.StartResendingWorker(InteractionType, TibBitIn.TibPro, SendAttempts, MinutesBeforeResend);
                resending = true;
            }

            TibBitIn.Start();
            started = true;
        }

        public void StartForPersistingOnly()
        {
            tibDir.IncomingTibBitAboutToStart(TibBitIn, 0);
        }

        public void Stop()
        {
            if (started)
            {
                TibBitIn.Stop();
                started = false;
            }

            if (resending)
            {
                tibDir.StopResendingWorker(InteractionType);
                resending = false;
            }

            tibDir.IncomingTibBitStopped(TibBitIn);
        }
    }
}
