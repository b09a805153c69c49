/*
 * Implements the cave service contract on the client. Each method builds a lambda that calls the
 * same-named contract operation and hands it to the inherited Execute helper. Arguments are passed
 * on unchanged and in the declared order, and Execute's result is returned where the operation has
 * one. The class keeps no state of its own. Its only dependency is the service locator given to
 * the base constructor.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfCaveServiceProxy : WcfServiceProxy<IWcfCaveService>, IWcfCaveService
    {
        /// <summary>
        /// Passes the locator straight to the base class and does nothing else.
        /// </summary>
        public WcfCaveServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// The lambda captures all five arguments, including both message texts and the ATC flag,
        /// and forwards them in the same order. The returned array is whatever Execute yields for
        /// this call.
        /// </summary>
        public string[] GetCaveItemNames(IList<CaveInfo> caveInfo, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText, bool includeAtcInName)
        {
            return Execute(x => x.GetCaveItemNames(caveInfo, maxVirkestoffs, tooManyVirkestoffsText, inactiveSubstanceReactionText, includeAtcInName));
        }

        public PatientItem SaveCaveInfo(CaveInfo cave, Guid patientId, bool isRegistering, bool updatedFromM25, bool isPllMaintained, bool runCaveTestsAfterSave)
        {
            return Execute(x => x.SaveCaveInfo(cave, patientId, isRegistering, updatedFromM25, isPllMaintained, runCaveTestsAfterSave));
        }
        /// <summary>
        /// Unlike SaveCaveInfo, this takes the original cave next to the edited one and has no PLL
        /// flag. Both cave objects are forwarded in the order the contract declares.
        /// </summary>
        public PatientItem SaveCaveInfoWithPrevious(CaveInfo caveInfo, CaveInfo originalCaveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool runCaveChecksAfterSave)
        {
            return Execute(x => x.SaveCaveInfoWithPrevious(caveInfo, originalCaveInfo, patientId, isRegistering, updatedFromM25, runCaveChecksAfterSave));
        }
        /// <summary>
        /// This is a void operation, so Execute gets a lambda with no result and there is nothing
        /// to hand back to the caller.
        /// </summary>
        public void SaveCaveInfos(IList<CaveInfo> caves, Guid patientId, bool fromSkrivCave)
        {
            Execute(x => x.SaveCaveInfos(caves, patientId, fromSkrivCave));
        }

        public bool DeleteCave(CaveInfo cave)
        {
            return Execute(x => x.DeleteCave(cave));
        }

        public IList<CaveInfo> LoadDeletedCave(Guid patientId)
        {
            return Execute(x => x.LoadDeletedCave(patientId));
        }

        public void UpdateHeadOfHistoryChain(Guid caveId, bool value)
        {
            Execute(x => x.UpdateHeadOfHistoryChain(caveId, value));
        }

        public void InsertCaveRecord(CaveInfo cave, Guid patientId, Guid? caveGroupId)
        {
            Execute(x => x.InsertCaveRecord(cave, patientId, caveGroupId));            
        }
    }
}
