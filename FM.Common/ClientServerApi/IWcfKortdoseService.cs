/*
 * WCF contract for maintaining Kortdose entries. It loads them with a filter, adds, updates and
 * removes them, links them to medications, and reads or saves their ShortDoseEncoding.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfKortdoseService
  {
    [OperationContract]
    IList<Kortdose> LoadItems(bool includeFestItems, string filter);

    [OperationContract]
    Guid AddKortdose(string value, string kortdose, string description);

    /// <summary>
    /// Takes a kortdose Guid of the kind AddKortdose returns, a medication given by type plus
    /// string id, and a dosing unit, and returns a Guid.
    /// </summary>
    [OperationContract]
    Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit);

    [OperationContract]
    ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue);

    [OperationContract]
    void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding);

    [OperationContract]
    IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId);

    [OperationContract]
    void RemoveKortdose(Guid kortdoseId);

    [OperationContract]
    void UpdateKortdose(Kortdose kortdose);

    [OperationContract]
    void RemoveMedicationLink(Guid medicationKortdoseId);
  }
}
