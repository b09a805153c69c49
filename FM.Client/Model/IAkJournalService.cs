/*
 * Declares lookups of VibItem records with AK history, AntiCoagulantJournal lists and
 * anticoagulant VibItems for a patient. Several queries come in two forms: one returns its result
 * directly and one hands an IResult to a callback.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
    public interface IAkJournalService
    {
        void GetVibItemWithAkHistory(Guid vibItemId, Action<IResult<VibItem>> callback, Guid? patientId);

        /// <summary>
        /// Only this blocking form exposes includeRemoved; the callback overload above has no such
        /// flag.
        /// </summary>
        VibItem GetVibItemWithAkHistory(Guid vibItemId, Guid? patientId, bool includeRemoved);

        void GetAllAkVibWithJournalForPatient(Guid patientId, Action<IResult<List<AntiCoagulantJournal>>> callback);

        List<AntiCoagulantJournal> GetAllAkVibWithJournalForPatient(Guid patientId);

        void HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals, Action<IResult<bool>> callback);
        bool HasActiveAnticoagulantJournals(Guid patientId);

        IEnumerable<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);

        bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems);
    }
}
