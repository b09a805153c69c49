/*
 * Declares the WCF contract through which clients list, add, update and remove Kortdose entries,
 * and attach medication links to a Kortdose or remove them; Kortdose and link records are
 * addressed by Guid ids.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.ClientServerApi;

// ReSharper disable once CheckNamespace
namespace VALMEBEX.Common.ClientServerApi.Admin
{
    [ServiceContract]
    public interface IWcfKortdoseService
    {
        [OperationContract]
        IList<Kortdose> LoadItems(bool includeFestItems, string filter);
        
        [OperationContract]
        IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId);

        [OperationContract]
        Guid AddKortdose(string value, string kortdose, string description);

        [OperationContract]
        void RemoveKortdose(Guid kortdoseId);
        
        [OperationContract]
        void UpdateKortdose(Kortdose kortdose);

        /// <summary>
        /// The false default for addToAllPackageSizes applies only to C# callers compiled against
        /// this interface, because optional parameter values are not carried in WCF service
        /// metadata.
        /// </summary>
        [OperationContract]
        Guid AddMedicationLink(Guid kortdoseId, FM.Common.DataModel.MedicationType medicineType, string medicineId, FM.Common.DataModel.CodedValue dosingUnit, bool addToAllPackageSizes = false);

        [OperationContract]
        void RemoveMedicationLink(Guid medicationKortdoseId);
    }
}
