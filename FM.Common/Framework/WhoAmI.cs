/*
 * A process-wide flag, set through IAm, tells the two helpers whether this process is the server
 * or the client.
 */
namespace FM.Common.Framework
{
    public static class WhoAmI
    {
        public static InstaceOf IAm { get; set; }

        public static bool AmITheServer()
        {
            return IAm == InstaceOf.TheServer;
        }

        public static bool AmITheClient()
        {
            return IAm == InstaceOf.TheClient;
        }
    }
}
