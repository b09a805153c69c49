namespace FM.Core.Framework.Tib
{
    using System;

    using FM.Common.Utilities;
    using FM.Core.Framework.Tib.dir;
    using FM.Core.Framework.Tib.Persistence;
    using FM.Core.Framework.Tib.pro;

    /// <summary>
    /// Starts each interaction: gives the message a context with a new id and its sequence number
    /// from the persister, then hands it to the directory, which queues it (persistently) for the
    /// workers of its interaction type.
    /// </summary>
    public class TibMo : ITibMo
    {
        private readonly IMessagePersister messagePersister;

        private readonly ITibDir tibDir;

        public TibMo(IMessagePersister messagePersister, ITibDir tibDir)
        {
            this.messagePersister = messagePersister;
            this.tibDir = tibDir;
        }

        public Context InitializeInteraction(string interactionType, ITibPro tibPro, string message)
        {
            return InitializeInteraction(interactionType, tibPro, message, Guid.Empty);
        }

        /// <summary>
        /// A failure here (the database cannot give the sequence number) is an InitializeFailedException,
        /// which the folder monitor retries when its cause is transient.
        /// </summary>
        public Context InitializeInteraction(string interactionType, ITibPro tibPro, string message, Guid documentId)
        {
            try
            {
                var interactionTibPro = tibDir.GetTibProForInteraction(interactionType);
                var context = new Context(tibPro, interactionType, SequentialGuid.NewGuid())
                {
                    DocumentId = documentId,
                    MessageAsText = message,
                    IsIncoming = interactionTibPro != null && interactionTibPro.InteractionTypeForAcks != null
                };
                messagePersister.LogInitializeInteraction(context, message);
                return context;
            }
            catch (Exception e)
            {
                throw new InitializeFailedException($"The interaction {interactionType} could not be initialized: {e.Message}", e);
            }
        }

        public void Process(Context context, bool useTransactionScopeForMessagePersisting)
        {
            tibDir.Enqueue(context, useTransactionScopeForMessagePersisting);
        }
    }

    /// <summary>
    /// An interaction could not be started; the inner exception tells why (often the database).
    /// </summary>
    public class InitializeFailedException : Exception
    {
        public InitializeFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
