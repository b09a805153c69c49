using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Sends a signed prescription (M1) or recall (M5) for the patient in the given context through
    /// the server's message sender. A resend passes only the stored item's id; the server sends
    /// the message it already holds for it.
    /// </summary>
    public class VibItemSender : ISendVibItems
    {
        private readonly IWcfMessageSenderService messageSenderService;

        public VibItemSender(IWcfMessageSenderService messageSenderService)
        {
            this.messageSenderService = messageSenderService;
        }

        public VibItemInfoBase SendM1(VibItem vibItem, IContext context)
        {
            return messageSenderService.SendM1(vibItem, context.Patient.Id);
        }

        public VibItemInfoBase ReSendM1(VibItem vibItem, IContext context)
        {
            return messageSenderService.ReSendM1(vibItem.Id, context.Patient.Id);
        }

        public VibItemInfoBase SendM5(VibItem vibItem, IContext context)
        {
            return messageSenderService.SendM5(vibItem, context.Patient.Id);
        }

        public VibItemInfoBase ReSendM5(VibItem vibItem, IContext context)
        {
            return messageSenderService.ReSendM5(vibItem.Id, context.Patient.Id);
        }
    }
}
