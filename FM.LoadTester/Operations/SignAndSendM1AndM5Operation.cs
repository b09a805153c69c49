using FM.Client;
using FM.Client.Framework;
using FM.Client.Model.WcfProxies;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Replays signing and sending: one signed M1 per renewed prescription and, with sendM5, an M5
    /// for each as well. The messages come from the signed test messages, each with a fresh id.
    /// </summary>
    public class SignAndSendM1AndM5Operation : ISignAndSendM1AndM5Operation
    {
        private readonly IVibItemTestData vibItemTestData;
        private readonly IServerAddressConnectionManager addressManager;
        private readonly IUserContext userContext;

        public SignAndSendM1AndM5Operation(IVibItemTestData vibItemTestData, IServerAddressConnectionManager addressManager, IUserContext userContext)
        {
            this.vibItemTestData = vibItemTestData;
            this.addressManager = addressManager;
            this.userContext = userContext;
        }

        public void Initialize()
        {
            vibItemTestData.Initalize();
        }

        public void Run(bool sendM5, int count)
        {
            // Like the login, the sender proxy is built from the address manager and the user's
            // credentials.
            var sender = new WcfMessageSenderServiceProxy(addressManager, userContext.CurrentCredentials);
            for (int i = 0; i < count; i++)
            {
                var m1 = vibItemTestData.GetSignedM1();
                sender.SendM1(m1, m1.PatientId);
                if (sendM5)
                {
                    var m5 = vibItemTestData.GetSignedM5();
                    sender.SendM5(m5, m5.PatientId);
                }
            }
        }
    }
}
