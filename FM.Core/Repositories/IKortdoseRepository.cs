/*
 * Declares storage for kortdose entries: listing and editing them, linking them to medications of
 * a given MedicationType with a dosing unit, looking them up per medication, freetext medication
 * or preparation, and reading or saving their ShortDoseEncoding.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IKortdoseRepository
    {
        IEnumerable<Kortdose> LoadItems(bool includeFestItems, string filter);
        IEnumerable<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId);
        IList<KortdoseAndDoseUnit> GetForMedication(string medicationId);
        IList<KortdoseAndDoseUnit> GetForFreetextMedication(Guid id);
        IList<KortdoseAndDoseUnit> GetForPreparation(Guid id);
        /// <summary>
        /// AddKortdose and AddMedicationLink return the new Guid, which RemoveKortdose and
        /// RemoveMedicationLink later take.
        /// </summary>
        Guid AddKortdose(string value, string kortdose, string description);
        void RemoveKortdose(Guid kortdoseId);
        void UpdateKortdose(Kortdose kortdose);

        Guid AddMedicationLink(Guid kortdoseId, MedicationType medicationType, string medicineId, CodedValue dosingUnit);
        void RemoveMedicationLink(Guid medicationKortdoseId);

        KortdoseAndDoseUnit GetKortdoseInfoByShortdose(string shortdose, string medicationId);
        KortdoseAndDoseUnit GetKortdoseInfoByDssn(string dssn, string medicationId);

        KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit);

        ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue);
        void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding);
    }
}
