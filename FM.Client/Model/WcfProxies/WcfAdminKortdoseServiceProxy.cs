/*
 * Client-side proxy for the admin short-dose (kortdose) service operations. Each method wraps its
 * arguments unchanged in a lambda over the service contract and passes it to the inherited Execute
 * helper. Value-returning methods return Execute's result directly, while void methods only invoke
 * it. The class declares no fields, so its own methods need no particular call order.
 */
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework;
using System;

namespace FM.Client.Model.WcfProxies
{
    /// <summary>
    /// Implements both the admin contract and IWcfKortdoseService, so one instance can be supplied
    /// wherever either interface is expected.
    /// </summary>
    public class WcfAdminKortdoseServiceProxy
        : WcfServiceProxy<IWcfAdminKortdoseService>,
          IWcfAdminKortdoseService,
          IWcfKortdoseService
    {
        /// <summary>
        /// The service locator is only handed to the base class; this constructor does nothing
        /// else.
        /// </summary>
        public WcfAdminKortdoseServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }
        
        public IList<FM.Common.ClientServerApi.Kortdose> LoadItems(bool includeFestItems, string filter)
        {
            return Execute(x => x.LoadItems(includeFestItems, filter));
        }
        
        public IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId)
        {
            return Execute(x => x.GetMedicinesForKortdose(kortdoseId));
        }
        
        public void RemoveKortdose(Guid kortdoseId)
        {
            Execute(x => x.RemoveKortdose(kortdoseId));
        }
        
        public void UpdateKortdose(FM.Common.ClientServerApi.Kortdose kortdose)
        {
            Execute(x => x.UpdateKortdose(kortdose));
        }
        
        /// <summary>
        /// The returned Guid comes straight from the service; the proxy generates no identifier
        /// itself.
        /// </summary>
        public Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit)
        {
            return Execute(x => x.AddMedicationLink(kortdoseId, medicineType, medicineId, dosingUnit));
        }

        public ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue)
        {
            return Execute(x => x.GetKortdoseEncodingForKortdose(kortdoseValue));
        }

        public void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding)
        {
            Execute(x => x.SaveKortdoseEncoding(shortDoseEncoding));
        }

        public void RemoveMedicationLink(Guid medicationKortdoseId)
        {
            Execute(x => x.RemoveMedicationLink(medicationKortdoseId));
        }

        public Guid AddKortdose(string value, string kortdose, string description)
        {
            return Execute(x => x.AddKortdose(value, kortdose, description));
        }
    }
}
