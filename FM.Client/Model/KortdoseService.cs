using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    /// <summary>
    /// Dose code maintenance; all calls block until the server answers.
    /// </summary>
    public class KortdoseService : ModelServiceBase, IKortdoseService
    {
        private readonly IWcfKortdoseService service;

        public KortdoseService(IWcfKortdoseService service)
        {
            this.service = service;
        }

        public IList<Kortdose> LoadItems(bool includeFestItems, string filter)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.LoadItems(includeFestItems, filter));
        }

        public IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetMedicinesForKortdose(kortdoseId));
        }

        public void RemoveKortdose(Guid kortdoseId)
        {
            // This method is fire and forget, so we want to wait for the result of the backend clearing data:
            ExecuteAsyncAndWaitForReturn(() => service.RemoveKortdose(kortdoseId));
        }

        public void UpdateKortdose(Kortdose kortdose)
        {
            // This method is fire and forget, so we want to wait for the result of the backend updating the data:
            ExecuteAsyncAndWaitForReturn(() => service.UpdateKortdose(kortdose));
        }

        /// <summary>
        /// Returns the id of the new link, which RemoveMedicationLink takes to undo it.
        /// </summary>
        public Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.AddMedicationLink(kortdoseId, medicineType, medicineId, dosingUnit));
        }

        public void RemoveMedicationLink(Guid medicationKortdoseId)
        {
            // This method is fire and forget, so we want to wait for the result of the backend clearing medication:
            ExecuteAsyncAndWaitForReturn(() => service.RemoveMedicationLink(medicationKortdoseId));
        }

        /// <summary>
        /// Returns the id the server gives the new dose code; that id is what
        /// GetMedicinesForKortdose and RemoveKortdose take.
        /// </summary>
        public Guid AddKortdose(string value, string shortDose, string description)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.AddKortdose(value, shortDose, description));
        }

        public ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdoseEncodingForKortdose(kortdoseValue));
        }

        public void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding)
        {
            // This method is fire and forget, so we want to wait for the result of the backend saving the encoding:
            ExecuteAsyncAndWaitForReturn(() => service.SaveKortdoseEncoding(shortDoseEncoding));
        }
    }
}
