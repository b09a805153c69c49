/*
 * Checks imported patients one at a time and returns their error messages, where an empty list
 * means the patient passed. A patient needs at least one id, one of them must have the Xxx
 * identity type, and that identity must not already have been seen by this validator instance.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.Import
{
    public class PatientValidator : IPatientValidator
    {
        /// <summary>
        /// Holds a "TypeId.V::Id" key for each accepted identity. It is never cleared, so
        /// duplicates are detected across every patient passed to the same instance.
        /// </summary>
        private readonly HashSet<string> patientIds = new HashSet<string>(); 

        public IEnumerable<string> ValidatePatient(Pasient patient)
        {
            var result = new List<string>();

            if (patient.Id == null || patient.Id.Count==0)
            {
                result.Add(string.Format("Patient '{0} {1} {2}' has no identity.", patient.Fornavn, patient.Mellomnavn, patient.Etternavn));
            }
            else
            {
                // Only the first id with the Xxx type counts. Any other ids on the patient are
                // ignored.
                var identity = patient.Id.Where(id => CodingSystems.Identity.Xxx.Equals(id.TypeId)).FirstOrDefault();
                if (identity == null)
                {
                    // The message names only the first id, even if the patient has several.
                    var id = patient.Id[0];
                    result.Add(string.Format("Patient with id {0}={1} has no identity of type XXX.", id.TypeId.V, id.Id));
                }
                else
                {
                    // For example, type value "X" with id "123" gives the key "X::123".
                    var identityKey = string.Format("{0}::{1}", identity.TypeId.V, identity.Id);
                    if (patientIds.Contains(identityKey))
                    {
                        result.Add(string.Format("Patient with id {0}={1} is defined multiple times.", identity.TypeId.V, identity.Id));
                    }
                    else
                    {
                        // The first patient with a key is accepted and registered. Each later
                        // patient with the same key gets the duplicate error.
                        patientIds.Add(identityKey);
                    }
                }
            }
           
            return result;
        }

    }
}
