/*
 * Manages Kortdose entries, their links to medicines and their ShortDoseEncoding. Adding an entry
 * or a link returns a Guid that the matching remove call takes. LoadItems can include Fest items
 * and takes a text filter.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IKortdoseService
    {
        IList<Kortdose> LoadItems(bool includeFestItems, string filter);
        IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId);
        Guid AddKortdose(string value, string shortDose, string description);
        void RemoveKortdose(Guid kortdoseId);
        void UpdateKortdose(Kortdose kortdose);
        Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit);
        void RemoveMedicationLink(Guid medicationKortdoseId);
        /// <summary>
        /// Encoding is keyed by the kortdose value string, not by the entry's Guid.
        /// </summary>
        ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue);
        void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding);
    }
}
