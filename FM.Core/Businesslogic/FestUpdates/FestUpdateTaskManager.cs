/*
 * Connects the generic background task runner to IFestUpdateTask. When a task completes, it mails
 * the result and clears all FEST caches, but only if the task succeeded. Repositories are fetched
 * from the service locator on every call instead of being held.
 */
using System;
using VALMEBEX.Common;
using FM.Common;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Core.Repositories.Cache;
using FM.Common.ClientServerApi;

namespace FM.Core.Businesslogic.FestUpdates
{
	public class FestUpdateTaskManager : BackgroundTaskManagerBase<IFestUpdateTask, FestUpdateTaskParameter>, IFestUpdateTaskManager
	{
		public FestUpdateTaskManager(IServiceLocator serviceLocator) : base(serviceLocator)
		{
		}

		protected override void OnTaskCompleted(bool successful)
		{
            this.serviceLocator.Get<IMailSender>().FestUpdateCompleted(successful);
            if (successful)
            {
                this.serviceLocator.Get<IFestCacheManager>().ClearAllCaches();
            }
		}

	    public Tuple<FestUpdateLogItem,FestUpdateLogItem,bool> GetLatestUpdatesInfo()
		{
            var repo = this.serviceLocator.Get<IFestUpdateLogRepository>();
		    var latestFestUpdates = repo.GetLatestUpdatesInfo();

		    // Combines the latest full and incremental logs with the has-full-update flag into the
		    // tuple that FestUpdateHandler passes on unchanged.
		    var hasFullUpdateBeenMade = repo.HasFullUpdateBeenMade();
            var latestFestUpdate = latestFestUpdates.Item1;
            var latestIncremetalFestUpdate = latestFestUpdates.Item2;

			return new Tuple<FestUpdateLogItem, FestUpdateLogItem, bool> (latestFestUpdate, latestIncremetalFestUpdate, hasFullUpdateBeenMade);

		}

        public Boolean IsRunning()
        {
            // Locks on this instance and reads the running flag from Item2 of the base class
            // progress tuple.
            lock (this)
            {
                return GetProgress().Item2;
            }
        }

	    public DateTime? LatestSuccesfulUpdateTime()
	    {
	        var latestUpdate = this.serviceLocator.Get<IFestUpdateLogRepository>()
	            .GetLatestSuccessfulUpdateLog();

	        // Start time of the latest successful log, or null if there is none.
	        return latestUpdate?.StartTime;
	    }
	}
}
