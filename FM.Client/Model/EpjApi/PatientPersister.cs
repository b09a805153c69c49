/*
 * Sends EPJ patient data to the patient service while skipping repeat sends within the cache's
 * expiry window. UpdatePatient picks an identifier via GetIdent and reuses a cached PatientItem
 * only when the normalized hash of the incoming patient matches the one stored on it. Otherwise it
 * calls the service and caches a non-null result under that identifier. SkrivPasient passes
 * straight through to the service.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Library;
using System.Linq;

namespace FM.Client.Model.EpjApi
{
    public class PatientPersister : IPatientPersister
    {
        private readonly IPatientCache cache;
        private readonly IXDocumentNormalizer normalizer;
        private readonly IAnonymousConfigurationService configurationService;

        public PatientPersister(IPatientCache cache, IXDocumentNormalizer normalizer, IAnonymousConfigurationService configurationService)
        {
            this.cache = cache;
            this.normalizer = normalizer;
            this.configurationService = configurationService;
            cache.ExpireSeconds = 15; // Never send the patient more than once each 15 seconds
        }

        /// <summary>
        /// When no identifier is found and clearCache is false, this returns null without
        /// contacting the service.
        /// </summary>
        public PatientItem UpdatePatient(IWcfPatientService patientService, Pasient pasient, bool registerPatient, bool clearCache = false)
        {
            PatientItem patientItem = null;

            Ident ident = GetIdent(pasient);

            // clearCache drops any cached entry and always calls the service, but the result is
            // not stored back, so the next call without clearCache fetches again.
            if (clearCache)
            {
                if (ident != null)
                {
                    cache.Remove(ident.Id);
                }

                return patientService.UpdatePatientFromEpj(pasient.Untyped, registerPatient);
            }

            if (ident != null)
            {
                if (cache.TryGetValue(ident.Id, out patientItem))
                {
                    // The hash covers the whole patient document, so any changed field within the
                    // 15 seconds forces a new send; an item with no stored hash is never reused.
                    string pasientHash = normalizer.CreateNormalizedHash(pasient.Untyped);
                    if (patientItem.EpjPasientHash == null || patientItem.EpjPasientHash != pasientHash)
                        patientItem = null; // invalid cache value.
                }

                // Fetch from server (also register a new patient from the pasient information)...
                if (patientItem == null)
                {
                    patientItem = patientService.UpdatePatientFromEpj(pasient.Untyped, registerPatient);

                    // A null reply is not cached, so the next call retries the service.
                    if (patientItem != null)
                    {
                        cache.CheckStaleness(); // Remove old items to avoid unnecessary growth
                        cache[ident.Id] = patientItem; // Cache the patient
                    }
                }
            }

            return patientItem;
        }

        private Ident GetIdent(Pasient pasient)
        {
            // When configuration requires the Xxx identifier, a patient lacking it yields null,
            // which UpdatePatient treats as uncacheable and never sends.
            Ident xxxIdent = pasient.Id.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Xxx);

            if (configurationService.IsPatientXxxIdRequired)
                return xxxIdent;

            Ident fnrIdent = pasient.Id.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Fnr);
            Ident dnrIdent = pasient.Id.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Dnr);
            Ident hnrIdent = pasient.Id.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Hnr);

            // Priority order is Xxx, then Fnr, Dnr, Hnr, taking the first entry of each type.
            return xxxIdent ?? fnrIdent ?? dnrIdent ?? hnrIdent;
        }

        public SkrivPasientSvar SkrivPasient(IWcfPatientService service, SkrivPasientData pasientData)
        {
            // The reply is cast directly, so a different runtime type throws InvalidCastException.
            return (SkrivPasientSvar)service.SkrivPasient(pasientData);
        }
    }
}
