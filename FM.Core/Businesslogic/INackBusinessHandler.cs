using System;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// This class is used to process received nacks
    /// </summary>
    public interface INackBusinessHandler
    {
        /// <summary>
        /// Mark the prescription as cancelled and display a warning for the nurse
        /// </summary>
        /// <param name="msgId">id of the message</param>
        /// <exception cref="NackBusinessHandlerException">If an unrecoverable error occured.</exception>
        void ProcessMessage(Guid msgId);
    }
}
