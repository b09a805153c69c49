/*
 * An abstract incoming endpoint fed by a folder monitor. The constructor names the monitor after
 * the interaction type and subscribes to its new-message event, which passes each message text to
 * the base class's ProcessAsynchronousIncomingMessage. Start, Stop and Folder forward to the
 * monitor. With a null monitor all three do nothing and Folder reads as null.
 */
using FM.Common.Framework.Logging;
using FM.Core.Framework.Tib.Persistence;
using FM.Core.Tib.AppRec;

namespace FM.Core.Framework.Tib.bit
{
    public abstract class FolderDroppingTibBitIn : TibBitIn
    {
        private readonly IFolderMonitor monitor;

        protected FolderDroppingTibBitIn(IFolderMonitor folderMonitor, ITibMo tibMo, string interactionType, ILog log, IMessagePersister messagePersister, IAckHandler ackHandler) 
            : base(tibMo, interactionType, log, messagePersister, ackHandler)
        {
            monitor = folderMonitor;

            if (monitor != null)
            {
                monitor.ServiceName = string.Format("FolderMonitor_{0}", interactionType);
                // The handler is attached once here and Stop does not detach it, so a restarted
                // monitor keeps delivering to this instance.
                monitor.OnNewMessage += OnFileCreated;
            }
        }

        public string Folder
        {
            get
            {
                return monitor != null ? monitor.Folder : null;
            }

            set
            {
                if (monitor != null)
                {
                    monitor.Folder = value;
                }
            }
        }

        public override void Start()
        {
            if (monitor != null)
            {
                monitor.Start();
            }
        }

        public override void Stop()
        {
            if (monitor != null)
            {
                monitor.Stop();
            }
        }

        private void OnFileCreated(object source, NewMessageEventArgs e)
        {
            ProcessAsynchronousIncomingMessage(e.Message);
        }
    }
}
