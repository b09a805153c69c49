/*
 * Outbound end that hands a received message to the message dispatcher inside its own
 * RequestScope. The dispatch runs in a read-committed transaction limited to 30 seconds. First
 * processing and resending take the same path.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using System;
using System.Transactions;

namespace FM.Core.Tib.MsgHead
{
    internal class PipelineTibBitOut : ITibBitOut
    {
        private readonly IServiceLocator serviceLocator;
        
        public PipelineTibBitOut(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        #region ITibBitOut Members

        public Context Process(Context context)
        {
            ProcessMessage(context);

            return null;
        }

        #endregion

        private void ProcessMessage(Context context)
        {
            // Moves all database stuff to another context. 
            using (new RequestScope())
            {
                using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromSeconds(30) }))
                {
                    var dispatcher = serviceLocator.Get<IMessageDispatcher>();
                    var msg = context.Message;

                    // Dispatch depends on the root's local name. A MsgHead is dispatched with no
                    // acked message, and an AppRec is dispatched with the message it acknowledges,
                    // cast to MsgHead. Any other root is not dispatched but still completes the
                    // transaction.
                    if (msg.Name.LocalName == "MsgHead")
                    {
                        dispatcher.DispatchMessage(context.Message, context.DocumentId, null);
                    }
                    else if (msg.Name.LocalName == "AppRec")
                    {
                        var ackedMessage = (FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)context.AckedMessage;
                        dispatcher.DispatchMessage(context.Message, context.DocumentId, ackedMessage);
                    }

                    // Reached only if dispatch did not throw; disposing the scope without Complete
                    // rolls the transaction back.
                    transactionScope.Complete();
                }
            }
        }

        #region ITibBitOut Members

        public Context ReSend(Context context)
        {
            ProcessMessage(context);

            return null;
        }

        #endregion
    }
}
