/*
 * Declares two DoLegemiddelVarslingLookup overloads: one takes a string-to-DateTime map and yields
 * EnkeltVarslingResponse items, the other takes patient infos and yields KjChanges keyed by Guid.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Repositories.Kjernejournal;
using FM.Core.Repositories.Kjernejournal.Api;

namespace FM.Core.Repositories
{
	public interface ILegemiddelvarslingWebService
	{
		IEnumerable<EnkeltVarslingResponse> DoLegemiddelVarslingLookup(Dictionary<string, DateTime> patientEntries);
		Dictionary<Guid, KjChanges> DoLegemiddelVarslingLookup(IEnumerable<KjVarslingPatientInfo> patientsWithKjLookup);
	}
}
