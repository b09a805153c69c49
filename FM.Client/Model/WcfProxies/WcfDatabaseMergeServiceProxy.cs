/*
 * Forwards database-merge requests from the client to a remote IWcfDatabaseMergeService. Each
 * method wraps the matching interface call in a lambda and passes it to the inherited Execute,
 * with arguments unchanged and any result returned as is.
 */
using VALMEBEX.Common.DataModel;
namespace FM.Client.Model.WcfProxies
{
    using System.Collections.Generic;

    using FM.Client.Framework.Wcf;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;

    public class WcfDatabaseMergeServiceProxy : WcfServiceProxy<IWcfDatabaseMergeService>, IWcfDatabaseMergeService
    {
        #region Constructors

        public WcfDatabaseMergeServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        #endregion

        #region Methods accessible through the proxy (IWcfDatabaseMergeService interface)

        /// <summary>
        /// Takes the same four arguments as StartMerging and returns no value. The only results
        /// this proxy exposes are the log item lists from the two progress methods.
        /// </summary>
        public void StartCheckMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            Execute(x => x.StartCheckMerging(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave));
        }

        /// <summary>
        /// Asks the service for merge-check log items; the client cannot distinguish this call from
        /// GetIncrementalMergeProgress except by the remote method invoked.
        /// </summary>
        public IList<DatabaseMergeLogItem> GetIncrementalMergeCheckProgress()
        {
            return Execute(x => x.GetIncrementalMergeCheckProgress());
        }

        public IList<DatabaseMergeLogItem> GetIncrementalMergeProgress()
        {
            return Execute(x => x.GetIncrementalMergeProgress());
        }

        public void StartMerging(string secondaryDatabaseName, string patientMappingFilePath, string userMappingFilePath, bool importCave)
        {
            Execute(x => x.StartMerging(secondaryDatabaseName, patientMappingFilePath, userMappingFilePath, importCave));
        }

        #endregion
    }
}
