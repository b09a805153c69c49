/*
 * Client-side wrapper that forwards cave record requests to an IWcfCaveService through the helpers
 * of ModelServiceBase. Methods taking an Action callback pass it to ExecuteAsync, which hands the
 * result on. The others return a value directly from ExecuteAsyncAndWaitForReturn. No state is
 * kept beyond the injected service.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;


namespace FM.Client.Model
{
    public class CaveService : ModelServiceBase, ICaveService
    {
        private readonly IWcfCaveService service;
        public CaveService(IWcfCaveService service)
        {
            this.service = service;
        }

        /// <summary>
        /// The caveInfo sequence is copied with ToList inside the lambda, so it is enumerated when
        /// the forwarded call runs, not when this method is entered; the last argument is always
        /// false here.
        /// </summary>
        public void GetCaveItemNames(IEnumerable<CaveInfo> caveInfo, Action<IResult<IEnumerable<string>>> callback, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText)
        {
            ExecuteAsync(() => service.GetCaveItemNames(caveInfo.ToList(), maxVirkestoffs,tooManyVirkestoffsText,inactiveSubstanceReactionText, false), callback);
        }
        
        public void SaveCaveInfo(CaveInfo caveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool addPllOnQueue, bool runCaveChecksAfterSave, Action<IResult<PatientItem>> callback)
        {
            ExecuteAsync(() => service.SaveCaveInfo(caveInfo, patientId, isRegistering, updatedFromM25, addPllOnQueue, runCaveChecksAfterSave), callback);
        }
        
        public void SaveCaveInfoWithPrevious(CaveInfo caveRecord, CaveInfo originalCaveRecord, Guid patientId, bool isRegistering, bool updatedFromM25, bool runCaveChecksAfterSave, Action<IResult<PatientItem>> callback)
        {
            ExecuteAsync(() => service.SaveCaveInfoWithPrevious(caveRecord, originalCaveRecord, patientId, isRegistering, updatedFromM25, runCaveChecksAfterSave), callback);
        }

        /// <summary>
        /// Unlike SaveCaveInfo, this variant always passes true for running the cave checks after
        /// saving, and it returns the saved PatientItem instead of using a callback.
        /// </summary>
        public PatientItem SaveCaveInfoAndWait(CaveInfo caveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool addPllOnQueue)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SaveCaveInfo(caveInfo, patientId, isRegistering, updatedFromM25, addPllOnQueue, true));
        }

        public IList<CaveInfo> LoadDeletedCave(Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadDeletedCave(patientId));
        }

        /// <summary>
        /// This and InsertCaveRecord drop whatever the helper returns, so the caller gets no
        /// outcome from them.
        /// </summary>
        public void UpdateHeadOfHistoryChain(Guid caveId, bool value)
        {
            ExecuteAsyncAndWaitForReturn(() => service.UpdateHeadOfHistoryChain(caveId, value));
        }

        public void InsertCaveRecord(CaveInfo cave, Guid patientId, Guid? caveGroupId)
        {
            ExecuteAsyncAndWaitForReturn(() => service.InsertCaveRecord(cave, patientId,caveGroupId));
        } 
    }
}
