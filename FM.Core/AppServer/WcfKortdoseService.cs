/*
 * Serves both the regular and the admin kortdose contracts from one class, so both reach the same
 * injected repository. Every operation is a single forwarded call, and the only work done here is
 * copying the repository's sequences into lists for the WCF reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IKortdoseRepository: the short doses (kortdoser), their links to
    /// medications and their encodings. The admin contract is the same service with the
    /// maintaining operations.
    /// </summary>
    public class WcfKortdoseService : IWcfKortdoseService, IWcfAdminKortdoseService
    {
        private readonly IKortdoseRepository kortdoseRepository;

        public WcfKortdoseService(IKortdoseRepository kortdoseRepository)
        {
            this.kortdoseRepository = kortdoseRepository;
        }

        public IList<Kortdose> LoadItems(bool includeFestItems, string filter)
        {
            // ToList enumerates the repository's sequence here, inside the service call, so the
            // reply carries a filled list; a null sequence from the repository would make ToList
            // throw ArgumentNullException.
            return this.kortdoseRepository.LoadItems(includeFestItems, filter).ToList();
        }

        public Guid AddKortdose(string value, string kortdose, string description)
        {
            // The new kortdose's Guid comes from the repository; the three strings are passed on
            // with no check here.
            return this.kortdoseRepository.AddKortdose(value, kortdose, description);
        }

        public Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit)
        {
            return this.kortdoseRepository.AddMedicationLink(kortdoseId, medicineType, medicineId, dosingUnit);
        }

        public ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue)
        {
            return this.kortdoseRepository.GetKortdoseEncodingForKortdose(kortdoseValue);
        }

        public void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding)
        {
            this.kortdoseRepository.SaveKortdoseEncoding(shortDoseEncoding);
        }

        public IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId)
        {
            // Same copying as in LoadItems, for the medicines linked to one kortdose.
            return this.kortdoseRepository.GetMedicinesForKortdose(kortdoseId).ToList();
        }

        public void RemoveKortdose(Guid kortdoseId)
        {
            // Removal by id with no check here; what happens to linked medications is up to the
            // repository.
            this.kortdoseRepository.RemoveKortdose(kortdoseId);
        }

        public void UpdateKortdose(Kortdose kortdose)
        {
            this.kortdoseRepository.UpdateKortdose(kortdose);
        }

        public void RemoveMedicationLink(Guid medicationKortdoseId)
        {
            this.kortdoseRepository.RemoveMedicationLink(medicationKortdoseId);
        }
    }
}
