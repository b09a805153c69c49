using VALMEBEX.Client.Framework;
namespace FM.Client.Framework
{
    /// <summary>
    /// Context change participants can respond to the request with an indication
    /// whether the context change can be executed or canceled
    /// </summary>
    public interface IContextChangeParticipant
    {
        /// <summary>
        /// This method signals form the context owner to context change participants that
        /// the context is about to change. If any context change participant denies, the change is denied.
        /// </summary>
        /// <param name="requestReason">The context owner NEW context uses ContextChangeRequestReason.NewContext
        /// and the owner of the expiring context uses ContextChangeRequestReason.ApplicationClosing</param>
        /// <returns></returns>
        CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason);
    }
}
