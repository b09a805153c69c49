/*
 * Passes operations on Kortdose records, their medication links and their ShortDoseEncoding to the
 * wrapped service interface. Each call is a lambda given to the inherited Execute. The Add methods
 * return the Guid produced by the service, while the Remove methods take a Guid and return
 * nothing.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfKortdoseServiceProxy : WcfServiceProxy<IWcfKortdoseService>, IWcfKortdoseService
	{
		public WcfKortdoseServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
		{
		}

				public void RemoveKortdose(Guid kortdoseId)
		{
			Execute(x => x.RemoveKortdose(kortdoseId));
		}
		
				public void UpdateKortdose(Kortdose kortdose)
		{
			Execute(x => x.UpdateKortdose(kortdose));
		}
		
				public void RemoveMedicationLink(Guid medicationKortdoseId)
		{
			Execute(x => x.RemoveMedicationLink(medicationKortdoseId));
		}
		
				public IList<Kortdose> LoadItems(bool includeFestItems, string filter)
		{
			return Execute(x => x.LoadItems(includeFestItems, filter));
		}
		
				/// <summary>
				/// medicineId is a string while kortdoseId is a Guid. Both are forwarded untouched,
				/// together with medicineType and dosingUnit.
				/// </summary>
				public Guid AddMedicationLink(Guid kortdoseId, MedicationType medicineType, string medicineId, CodedValue dosingUnit)
		{
			return Execute(x => x.AddMedicationLink(kortdoseId, medicineType, medicineId, dosingUnit));
		}
		
				public Guid AddKortdose(string value, string kortdose, string description)
		{
			return Execute(x => x.AddKortdose(value, kortdose, description));
		}
		
				/// <summary>
				/// Looks the encoding up by the string value rather than by a Guid, and returns it
				/// as Execute gives it.
				/// </summary>
				public ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue)
		{
			return Execute(x => x.GetKortdoseEncodingForKortdose(kortdoseValue));
		}
		
				public void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding)
		{
			Execute(x => x.SaveKortdoseEncoding(shortDoseEncoding));
		}
		
				public IList<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId)
		{
			return Execute(x => x.GetMedicinesForKortdose(kortdoseId));
		}
	}
}
