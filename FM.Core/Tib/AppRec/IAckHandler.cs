/*
 * Sends an ack for a Context, or a nack with error type and text.
 */
namespace FM.Core.Tib.AppRec
{
    using FM.Core.Framework.Tib;

    public interface IAckHandler
    {
        void SendAck(Context context);

        void SendNack(Context context, string typeOfError, string errorMessage);
    }
}
