/*
 * Data holder carrying the callback type, the calling user's name and an EPJ session id.
 */
namespace FM.Client.Model.EpjApi
{
    public class CallbackSpec
    {
        public CallbackSpec()
        {
        }

        public CallbackType CallbackType { get; set; }
        public string UserNameOfCallingUser { get; set; }
        public string EpjSessionId { get; set; }

    }
}
