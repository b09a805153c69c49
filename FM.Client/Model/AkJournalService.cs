/*
 * Wraps the injected IWcfAkJournalService for client code: each method builds a lambda that calls
 * the matching service operation and hands it to an inherited ModelServiceBase helper. Lookups
 * come in pairs, one reporting through an IResult callback via ExecuteAsync and one returning the
 * value from ExecuteAsyncAndWaitForReturn. Every call here passes true as the helper's final flag.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
	public class AkJournalService: ModelServiceBase, IAkJournalService
	{
		private readonly IWcfAkJournalService service;

		public AkJournalService(IWcfAkJournalService service)
		{
			this.service = service;
		}

		/// <summary>
		/// The callback form fixes includeRemoved to false, so only the overload below can ask for
		/// removed entries; patientId defaults to null when omitted.
		/// </summary>
		public void GetVibItemWithAkHistory(Guid vibItemId, Action<IResult<VibItem>> callback, Guid? patientId = null)
		{
			this.ExecuteAsync(() => service.GetVibItemWithAkHistory(vibItemId, patientId, false), callback, true);
		}

		public VibItem GetVibItemWithAkHistory(Guid vibItemId, Guid? patientId, bool includeRemoved)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.GetVibItemWithAkHistory(vibItemId, patientId, includeRemoved), true);
		}

		public void GetAllAkVibWithJournalForPatient(Guid patientId, Action<IResult<List<AntiCoagulantJournal>>> callback)
		{
			this.ExecuteAsync(() => service.GetAllAkVibWithJournalForPatient(patientId), callback, true);
		}

		public List<AntiCoagulantJournal> GetAllAkVibWithJournalForPatient(Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.GetAllAkVibWithJournalForPatient(patientId), true);
		}

		public void HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals, Action<IResult<bool>> callback)
		{
			this.ExecuteAsync(() => service.HasAnticoagulantJournals(patientId, onlyActiveJournals), callback, true);
		}

		/// <summary>
		/// Makes the same service call as HasAnticoagulantJournals with onlyActiveJournals fixed to
		/// true, and returns the answer instead of using a callback.
		/// </summary>
		public bool HasActiveAnticoagulantJournals(Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.HasAnticoagulantJournals(patientId, true), true);
		}

		public IEnumerable<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.GetAllAnticoagulantVibItems(patientId, onlyActiveItems), true);
		}

		public bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.HasAnticoagulantVibItems(patientId, onlyActiveItems), true);
		}
	}
}
