using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Reads and changes a patient's allergy entries and their history chain.
    /// </summary>
    public interface ICaveRepository
    {
        /// <summary>
        /// When caveId is given, the result is narrowed to that entry.
        /// </summary>
        IEnumerable<ICave> GetCaveForPatient(Guid patientId, Guid? caveId = null);
        void MakeCaveInactive(Guid caveId);
        /// <summary>
        /// Without groupId, the insert gets no group from the caller; passing one adds the entry to
        /// an existing history.
        /// </summary>
        void InsertNewCave(CaveInfo caveInfo, Guid patientId, Guid? groupId = null);
        /// <summary>
        /// Entries are made inactive and active again rather than deleted, which keeps their
        /// history.
        /// </summary>
        void MakeCaveActive(Guid caveId);

        /// <summary>
        /// Two modes: If patientId is not null, only the link to this patient is deleted. Otherwise,
        /// </summary>
        /// <remarks>
        /// It is the caller's responsibility to start/stop sync and validation and start/stop transactions. This
        /// is so to make it possible to delete more than one object.
        /// 
        /// Note: none of the IcaveInfo target states: UNDO_INSERTED, UNDO_UPDATED or UNDO_DELETED are handled in this method.
        /// </remarks>
        bool DeleteCave(CaveInfo caveInfo, Guid? patientId);

        /// <summary>
        /// Marks whether this entry is the head of its history chain; only one entry should hold
        /// that mark.
        /// </summary>
        void UpdateHeadOfHistoryChain(Guid caveId, bool value);

        /// <summary>
        /// Checks if patient has one CaveIfo which refers to the AtcCave with AtcCode = "_UNKNOWN_" (GetCaveForPatient(patientId).FirsOrdDefault(c => c is AtcCave && (c as AtcCave).AtcCode == "_UNKNOWN_"))
        /// </summary>
        /// <returns>True if Atc code for cave is "_UNKNOWN_", otherwise false</returns>
        bool HasUnknownAtcCave(Guid patientId);
    }
}
