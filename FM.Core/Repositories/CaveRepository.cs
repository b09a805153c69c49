namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// A patient's cave (allergy) entries as the warning checks read them and as the M25 harmonisation changes them:
    /// each active entry at the head of its history becomes a cave on its active substance (with the substance's
    /// group), on an excipient of a brand (a reaction to an inactive substance) or on an ATC code.
    /// </summary>
    public class CaveRepository : ICaveRepository
    {
        /// <summary>
        /// The ATC code of an entry whose substance is not known (HasUnknownAtcCave).
        /// </summary>
        private const string UnknownAtcCode = "_UNKNOWN_";

        private readonly IDataContextProvider dataContextProvider;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly IPatientRepository patientRepository;

        public CaveRepository(IDataContextProvider dataContextProvider, IVirkestoffRepository virkestoffRepository, IPatientRepository patientRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.virkestoffRepository = virkestoffRepository;
            this.patientRepository = patientRepository;
        }

        public IEnumerable<ICave> GetCaveForPatient(Guid patientId, Guid? caveId = null)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entities = db.CaveEntities
                .Where(c => c.PatientId == patientId && c.IsActive && c.IsHeadOfCaveChain && c.IsDeleted != true && c.IsDiscarded != true)
                .Where(c => caveId == null || c.Id == caveId)
                .ToList();

            var caves = new List<ICave>();
            foreach (var entity in entities)
            {
                if (!string.IsNullOrWhiteSpace(entity.ActiveSubstanceId))
                {
                    caves.Add(new VirkestoffCave(entity.ActiveSubstanceId, entity.Name, virkestoffRepository.GetVirkestoffGroupdId(entity.ActiveSubstanceId), entity.GroupId));
                }

                if (entity.InactiveSubstanceReaction && !string.IsNullOrWhiteSpace(entity.BrandNameId))
                {
                    caves.Add(new HjelpestoffCave(entity.BrandNameId, entity.Name, entity.GroupId));
                }
                else if (!string.IsNullOrWhiteSpace(entity.BrandNameAtc))
                {
                    caves.Add(new AtcCave(entity.Name, entity.BrandNameAtc, entity.GroupId));
                }

                if (!string.IsNullOrWhiteSpace(entity.ATC))
                {
                    caves.Add(new AtcCave(entity.Name, entity.ATC, entity.GroupId));
                }
            }

            return caves;
        }

        public void MakeCaveInactive(Guid caveId)
        {
            SetOnCave(caveId, entity => entity.IsActive = false);
        }

        public void MakeCaveActive(Guid caveId)
        {
            SetOnCave(caveId, entity => entity.IsActive = true);
        }

        public void UpdateHeadOfHistoryChain(Guid caveId, bool value)
        {
            SetOnCave(caveId, entity => entity.IsHeadOfCaveChain = value);
        }

        /// <summary>
        /// The entry is stored as a new row at the head of its history: in the given group, or in a group of its
        /// own. It comes from an M25, so the patient's M25 changed list is left as it is.
        /// </summary>
        public void InsertNewCave(CaveInfo caveInfo, Guid patientId, Guid? groupId = null)
        {
            caveInfo.CaveId = Guid.Empty;
            caveInfo.CaveGroupId = groupId ?? Guid.Empty;
            caveInfo.IsHeadOfCaveChain = true;
            patientRepository.SaveCaveInfo(patientId, caveInfo, true, false);
        }

        /// <summary>
        /// Removes the entry (with its details); with a patient, only when it is that patient's. False when there is
        /// no such entry.
        /// </summary>
        public bool DeleteCave(CaveInfo caveInfo, Guid? patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.CaveEntities.FirstOrDefault(c => c.Id == caveInfo.CaveId && (patientId == null || c.PatientId == patientId));
            if (entity == null)
            {
                return false;
            }

            db.CaveDetailEntities.DeleteAllOnSubmit(entity.CaveDetailEntities);
            db.CaveEntities.DeleteOnSubmit(entity);
            db.SubmitChanges();
            return true;
        }

        public bool HasUnknownAtcCave(Guid patientId)
        {
            return GetCaveForPatient(patientId).OfType<IAtcCave>().Any(c => c.AtcCode == UnknownAtcCode);
        }

        private void SetOnCave(Guid caveId, Action<CaveEntity> change)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.CaveEntities.FirstOrDefault(c => c.Id == caveId);
            if (entity != null)
            {
                change(entity);
                db.SubmitChanges();
            }
        }
    }
}
