/*
 * Declares a WCF service contract through which a client reads the two latest update log entries,
 * starts a full or incremental update, polls its progress, and loads or saves configuration.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
	[ServiceContract]
	public interface IWcfFestUpdateService
	{
		[OperationContract]
		Tuple<FestUpdateLogItem, FestUpdateLogItem> GetLatestUpdatesInfo();

		[OperationContract]
		void StartUpdate(bool incrementalUpdate);

		[OperationContract]
		Tuple<string, bool> GetCurrentUpdateProgress();

		[OperationContract]
		FestUpdateConfigurationData LoadConfig();

		[OperationContract]
		FestUpdateConfigurationData SaveConfig(FestUpdateConfigurationData configurationData);
	}
}
