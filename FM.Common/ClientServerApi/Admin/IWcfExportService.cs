/*
 * WCF contract to start an export to a given path and then poll its progress.
 */
using System;
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Admin
{
	[ServiceContract]
	public interface IWcfExportService
	{
		[OperationContract]
		void StartExport(string path);

		[OperationContract]
		Tuple<string, bool> GetCurrentExportProgress();
	}
}
