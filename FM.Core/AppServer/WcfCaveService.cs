using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.AppServer
{
    /// <summary>
    /// The patient's CAVE entries for the client and the report generators: names for display, saving (a change
    /// is kept as a new entry at the head of its chain), deleting and the deleted entries. The entries are stored
    /// by the patient repository; the chain flags by the cave repository.
    /// </summary>
    public class WcfCaveService : IWcfCaveService
    {
        private readonly IPatientRepository patientRepository;
        private readonly ICaveRepository caveRepository;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;

        public WcfCaveService(IPatientRepository patientRepository, ICaveRepository caveRepository, IDataContextProvider dataContextProvider, IUserInformation userInformation)
        {
            this.patientRepository = patientRepository;
            this.caveRepository = caveRepository;
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
        }

        /// <summary>
        /// Each entry's name, with its substances in brackets (or, with more than maxVirkestoffs, the
        /// tooManyVirkestoffsText with their number), the inactiveSubstanceReactionText for a reaction to an
        /// excipient, and its ATC code when includeAtcInName.
        /// </summary>
        public string[] GetCaveItemNames(IList<CaveInfo> caveInfo, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText, bool includeAtcInName = false)
        {
            return caveInfo.Select(cave => GetCaveItemName(cave, maxVirkestoffs, tooManyVirkestoffsText, inactiveSubstanceReactionText, includeAtcInName)).ToArray();
        }

        /// <summary>
        /// A registered entry is the head of its chain. A change made here (not from an M25) marks the patient's
        /// list as changed (the repository does), so that it goes on to the PLL.
        /// </summary>
        public PatientItem SaveCaveInfo(CaveInfo cave, Guid patientId, bool isRegistering, bool updatedFromM25, bool isPllMaintained, bool runCaveTestsAfterSave)
        {
            if (isRegistering)
            {
                cave.IsHeadOfCaveChain = true;
            }

            patientRepository.SaveCaveInfo(patientId, cave, updatedFromM25);
            return patientRepository.GetPatientById(patientId);
        }

        public PatientItem SaveCaveInfoWithPrevious(CaveInfo caveInfo, CaveInfo originalCaveInfo, Guid patientId, bool isRegistering, bool updatedFromM25, bool runCaveChecksAfterSave)
        {
            patientRepository.SaveCaveInfoWithOriginalAsHistory(patientId, caveInfo, originalCaveInfo, updatedFromM25);
            return patientRepository.GetPatientById(patientId);
        }

        public void SaveCaveInfos(IList<CaveInfo> caves, Guid patientId, bool fromSkrivCave)
        {
            patientRepository.SaveCaveInfos(patientId, caves, false, fromSkrivCave);
        }

        /// <summary>
        /// The entry stays, marked deleted by the caller with the reason the caller set on it (it is then among
        /// the deleted entries, LoadDeletedCave), and the patient's list is marked changed. False when no such
        /// entry is stored.
        /// </summary>
        public bool DeleteCave(CaveInfo cave)
        {
            var patientId = dataContextProvider.GetNewDataContext().CaveEntities.Where(c => c.Id == cave.CaveId).Select(c => (Guid?)c.PatientId).FirstOrDefault();
            if (patientId == null)
            {
                return false;
            }

            cave.IsDeleted = true;
            cave.DeletedByUserId = userInformation.UserId;
            patientRepository.SaveCaveInfo(patientId.Value, cave, false);
            return true;
        }

        public IList<CaveInfo> LoadDeletedCave(Guid patientId)
        {
            return patientRepository.GetPatientCaveInfo(patientId, true);
        }

        public void UpdateHeadOfHistoryChain(Guid caveId, bool value)
        {
            caveRepository.UpdateHeadOfHistoryChain(caveId, value);
        }

        public void InsertCaveRecord(CaveInfo cave, Guid patientId, Guid? caveGroupId)
        {
            caveRepository.InsertNewCave(cave, patientId, caveGroupId);
        }

        private static string GetCaveItemName(CaveInfo cave, int maxVirkestoffs, string tooManyVirkestoffsText, string inactiveSubstanceReactionText, bool includeAtcInName)
        {
            var name = cave.Name ?? cave.BrandName ?? cave.AbstractMedicationName ?? string.Empty;
            var details = (cave.Details ?? new List<string>()).Where(detail => !string.IsNullOrWhiteSpace(detail)).ToList();

            if (cave.InactiveSubstanceReaction)
            {
                name += " (" + inactiveSubstanceReactionText + ")";
            }
            else if (details.Count > maxVirkestoffs)
            {
                name += " " + string.Format(tooManyVirkestoffsText, details.Count);
            }
            else if (details.Count > 0)
            {
                name += " (" + string.Join(", ", details) + ")";
            }

            var atc = cave.ATC ?? cave.BrandNameAtc;
            if (includeAtcInName && atc != null && !string.IsNullOrWhiteSpace(atc.V))
            {
                name += " [" + atc.V + "]";
            }

            return name;
        }
    }
}
