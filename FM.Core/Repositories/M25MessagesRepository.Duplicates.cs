namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;

    using M25Lib = FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;
    using M251Lib = FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB;
    using M252Lib = FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB;
    using M253Lib = FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB;

    /// <summary>
    /// The M25 medication-list entries the repository keeps or looks up by themselves: the duplicate prescriptions
    /// stored per patient (as the entry's XML), an entry of the last M25.1 by its id, and the prescription ids the
    /// last M25 listed that are deleted here.
    /// </summary>
    public partial class M25MessagesRepository
    {
        public IList<M25Lib> GetAllM25DuplicatePrescriptionsForPatient(Guid patientId)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            return dataContext.M25DuplicatePrescriptionEntities
                .Where(x => x.PatientId == patientId)
                .Select(x => x.EnkeltoppforingLIB)
                .ToList()
                .Select(M25Lib.Parse)
                .ToList();
        }

        /// <summary>
        /// Deletes the patient's duplicate prescriptions that carry the resept id.
        /// </summary>
        public void DeleteM25DuplicatePrescription(Guid patientId, string reseptId)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            var toDelete = dataContext.M25DuplicatePrescriptionEntities
                .Where(x => x.PatientId == patientId)
                .ToList()
                .Where(x => M25Lib.Parse(x.EnkeltoppforingLIB).ReseptId == reseptId)
                .ToList();
            dataContext.M25DuplicatePrescriptionEntities.DeleteAllOnSubmit(toDelete);
            dataContext.SubmitChanges();
        }

        /// <summary>
        /// The entry with the id in the patient's last M25.1; null when there is none.
        /// </summary>
        public M25Lib GetEnkeltoppforingLIBByLibId(Guid patientId, Guid libId)
        {
            var item = GetM251(patientId);
            var message = (MsgHead)item?.M25Message;
            if (message == null || !message.ExistsSingleDocumentOfType<FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk>())
            {
                return null;
            }

            var lib = message.FindSingleDocument<FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk>().EnkeltoppforingLIB
                .FirstOrDefault(x => string.Compare(x.Id, libId.ToString(), StringComparison.OrdinalIgnoreCase) == 0);
            return lib == null ? null : (M25Lib)lib;
        }

        /// <summary>
        /// The resept ids of the patient's newest M25 whose prescriptions are deleted here, without the excluded
        /// ids.
        /// </summary>
        public IList<string> LoadDeletedRfIdsFromLastM25(Guid patientId, List<string> excludedIds)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            var lastMessage = dataContext.M25MessageEntities.Where(x => x.PatientId == patientId).OrderByDescending(x => x.Timestamp).Take(1);
            var reseptIds = (from m25 in lastMessage
                             from item in m25.M25MessageItemEntities
                             where item.ItemReseptId != null
                             select item.ItemReseptId).Distinct().ToList()
                .Where(id => excludedIds == null || !excludedIds.Contains(id))
                .ToList();
            if (!reseptIds.Any())
            {
                return new List<string>();
            }

            return dataContext.PrescriptionEntities
                .Where(p => p.IsDeleted == true && reseptIds.Contains(p.ReseptRfId))
                .Select(p => p.ReseptRfId)
                .Distinct()
                .ToList();
        }
    }

    /// <summary>
    /// The id of an M25 medication-list entry (a GUID in text) as a Guid.
    /// </summary>
    internal static class EnkeltoppforingLibIds
    {
        public static Guid GetIdAsGuid(this M251Lib lib) => Guid.Parse(lib.Id);

        public static Guid GetIdAsGuid(this M252Lib lib) => Guid.Parse(lib.Id);

        public static Guid GetIdAsGuid(this M253Lib lib) => Guid.Parse(lib.Id);
    }
}
