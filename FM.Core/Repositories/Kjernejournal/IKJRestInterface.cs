/*
 * Contract for remote lookups: two overloads of DoLegemiddelVarslingLookup, a patient medication
 * lookup driven by KjLookupOptions, and SetOrgNumber.
 */
namespace FM.Core.Repositories.Kjernejournal {
    using System;
    using System.Collections.Generic;
    
    
    public interface IKJRestInterface {
        
        /// <summary>
        /// Takes patient entries keyed by string, each with a DateTime, and returns one flat
        /// observable collection of responses.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<FM.Core.Repositories.Kjernejournal.Api.EnkeltVarslingResponse> DoLegemiddelVarslingLookup(System.Collections.Generic.Dictionary<string, System.DateTime> patientEntry, string wardEnhId);
        
        /// <summary>
        /// Batch overload whose result is keyed by Guid, with one KjChanges per key.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Guid, FM.Common.DataModel.KjChanges> DoLegemiddelVarslingLookup(System.Collections.Generic.IEnumerable<FM.Common.DataModel.KjVarslingPatientInfo> patientsWithKjLookup, string wardEnhId);
        
        FM.Core.Repositories.Kjernejournal.LegemiddelResponse LookupPatientMedications(FM.Common.ClientServerApi.KjLookupOptions options);
        
        void SetOrgNumber(string accessToken, string clientId, string organizationEnhId);
    }
}
