/*
 * Declares saving, loading and history operations for CaveInfo records of a patient. Saving comes
 * in three forms: callback-based, callback-based with the original record passed alongside, and
 * the blocking SaveCaveInfoAndWait; each yields a PatientItem. Only the plain and blocking forms
 * take addPllOnQueue, and only the callback forms take runCaveChecksAfterSave.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    // ReSharper disable CodeAnnotationAnalyzer
    public interface ICaveService
    {
        void GetCaveItemNames(IEnumerable<CaveInfo> caveInfo, Action<IResult<IEnumerable<string>>> callback, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText);
        void SaveCaveInfo(CaveInfo caveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool addPllOnQueue, bool runCaveChecksAfterSave, Action<IResult<PatientItem>> callback);

        void SaveCaveInfoWithPrevious(CaveInfo caveRecord, CaveInfo originalCaveRecord, Guid patientId,
            bool isRegistering, bool updatedFromM25, bool runCaveChecksAfterSave, Action<IResult<PatientItem>> callback);

        PatientItem SaveCaveInfoAndWait(CaveInfo caveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool addPllOnQueue);
        IList<CaveInfo> LoadDeletedCave(Guid patientId);
        void UpdateHeadOfHistoryChain(Guid caveId, bool value);
        /// <summary>
        /// caveGroupId is nullable, so a record can be inserted without a group.
        /// </summary>
        void InsertCaveRecord(CaveInfo cave, Guid patientId, Guid? caveGroupId);
    }
    // ReSharper restore CodeAnnotationAnalyzer
}
