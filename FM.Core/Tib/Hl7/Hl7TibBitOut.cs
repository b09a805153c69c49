/*
 * Outbound end of the HL7 channel. Each message, whether processed for the first time or resent,
 * is passed to the duplicates-resolved handler in a fresh RequestScope. Its pending file copy is
 * then moved to the success folder if the handler returned normally, or to the failure folder if
 * it threw. The three folder paths are read from server configuration once, at construction.
 */
using FM.Common.Framework;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.MessageHandlers;
using System.IO;

namespace FM.Core.Tib.Hl7
{
    public class Hl7TibBitOut : ITibBitOut
    {
        private readonly string pendingFolder;
        private readonly string successFolder;
        private readonly string failureFolder;
        private readonly IServiceLocator serviceLocator;

        public Hl7TibBitOut(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;

            using (new RequestScope())
            {
                var serverConfiguration = serviceLocator.Get<IServerConfiguration>();

                this.pendingFolder = serverConfiguration.Hl7PendingMessagingFolder;
                this.successFolder = serverConfiguration.Hl7SuccessMessagingFolder;
                this.failureFolder = serverConfiguration.Hl7FailureMessagingFolder;
            }
        }

        public Context Process(Context context)
        {
            ProcessMessage(context);

            return null;
        }

        public Context ReSend(Context context)
        {
            ProcessMessage(context);
            return null;
        }


        private void ProcessMessage(Context context)
        {
            // Move all database stuff to another context
            using (new RequestScope())
            {
                // ok turns true only after the handler returns, so the finally block files the
                // copy under failure for any exception, which still propagates to the caller.
                bool ok = false;
                try
                {
                    // Forward to message handlers
                    var handler = serviceLocator.Get<IDuplicatesResolvedHandler>();
                    handler.ProcessMessage(context.Message, context.MessageId);
                    ok = true;
                }
                finally
                {
                    MoveMessageCopy(context.MessageId, ok ? successFolder : failureFolder);
                }
            }
        }

        private void MoveMessageCopy(string messageId, string folder)
        {
            var fileName = $"{messageId}.xml";
            // Such an id cannot form a plain file name in these folders, so the move is skipped
            // without error.
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return;
            }

            string oldPath = Path.Combine(pendingFolder, fileName);
            string newPath = Path.Combine(folder, fileName);

            // A missing copy is skipped; an existing file of the same name in the target folder is replaced.
            if (File.Exists(oldPath))
            {
                // File.Move(string, string) throws when the destination exists, hence the delete
                // first.
                if (File.Exists(newPath))
                {
                    File.Delete(newPath);
                }
                File.Move(oldPath, newPath);
            }
        }
    }
}
