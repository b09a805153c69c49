/*
 * Scheduled task that, when run, resolves the RF verify service from the service locator and calls
 * its version check and send with false. Initialize does nothing, so Run has no setup it depends
 * on.
 */
using FM.Common.Framework;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.AppServer.ScheduledTasks
{
    public class SendRfVerifyMessage : ITask
    {
        private const string TaskName = "Send Rf Verify message.";
        private readonly IServiceLocator         serviceLocator;

        public SendRfVerifyMessage(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public void Initialize()
        {

        }

        public void Run()
        {
                // Resolved on every run rather than once in the constructor.
                var verify = serviceLocator.Get<IRfVerify>();
                verify.CheckSystemVersionAndSendRFVerify(false);
        }

        public string Name
        {
            get { return TaskName; }
            // Assignments are ignored, so Name stays fixed.
            set { }
        }

        public bool UseTransactionScope
        {
            get { return true; }
        }
    }
}
