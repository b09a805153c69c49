/*
 * Synchronizes a patient received from the EPJ API into the patient repository.
 * UpdatePatientFromEpj looks the patient up by the incoming identifiers. An unknown patient is
 * registered only when registerIfNotExists is set, and a known one is rewritten only when the
 * normalized hash of the incoming document differs from the stored EpjPasientHash. Both paths go
 * through UpdatePatientItemFromPasient, which copies personal data, utlending and frikort, the
 * responsible doctors and the fastlege HPR id, and then store the hash and save.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories;
using IPatientItemBuilder = FM.Common.DataModel.IPatientItemBuilder;
using Ident = FM.Common.DataModel.MsgHead.V2006_05_24.Ident;
using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;
using PatientItem = FM.Common.DataModel.PatientItem;

namespace FM.Core.Businesslogic
{
    public class EpjPatientPersister : IEpjPatientPersister
    {
        private readonly IPatientRepository patientRepository;
        private readonly IPatientItemBuilder patBuilder;
        private readonly IXDocumentNormalizer normalizer;
        private readonly IServerConfiguration serverConfiguration;

        public EpjPatientPersister(
            IPatientRepository patientRepository,
            IPatientItemBuilder patBuilder,
            IXDocumentNormalizer normalizer,
            IServerConfiguration serverConfiguration)
        {
            this.patientRepository = patientRepository;
            this.patBuilder = patBuilder;
            this.normalizer = normalizer;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Returns null when no patient matches and registration is not requested. Comparing hashes
        /// avoids a repository write when the EPJ data has not changed.
        /// </summary>
        public PatientItem UpdatePatientFromEpj(Pasient pasient, bool registerIfNotExists)
        {
            var patientItem = patientRepository.FindPatientFromIdent(ConvertIdents(pasient.Id));

            if (patientItem == null)
            {
                if (registerIfNotExists)
                {
                    patientItem = RegisterPatient(pasient);
                }
            }
            else
            {
                var hash = normalizer.CreateNormalizedHash(pasient.Untyped);

                // A stored hash of null always forces an update, so patients that have no EPJ hash
                // yet are rewritten on their first sync.
                if (patientItem.EpjPasientHash == null || patientItem.EpjPasientHash != hash)
                {
                    patientItem = UpdatePatient(patientItem, pasient, hash);
                }
            }

            return patientItem;
        }

        private PatientItem RegisterPatient(Pasient pasient)
        {
            var patient = new Patient();
            patient.UpdateFromPasient(pasient);
            // After the item is built, it goes through the same copy routine used for updates, so
            // doctors, flags and the identity change flag are set the same way as on later syncs.
            var patientItem = patBuilder.CreateNewPatientItem(patient, pasient.Utlending, pasient.Frikort, serverConfiguration.ShowLastNameFirstInFullName);

            UpdatePatientItemFromPasient(patientItem, pasient);
            patientItem.EpjPasientHash = normalizer.CreateNormalizedHash(pasient.Untyped);
            patientRepository.Update(patientItem, true);
            return patientItem;
        }

        private PatientItem UpdatePatient(PatientItem patientItem, Pasient pasient, string hash)
        {
            if (patientItem != null)
            {
                UpdatePatientItemFromPasient(patientItem, pasient);
                patientItem.EpjPasientHash = hash;

                patientRepository.Update(patientItem, true);
            }

            return patientItem;
        }

        /// <summary>
        /// hasDnr is captured before the patient data is overwritten: it is true when the patient
        /// had a D-number and no fødselsnummer.
        /// </summary>
        private void UpdatePatientItemFromPasient(PatientItem patientItem, Pasient pasient)
        {
            var hasDnr = !string.IsNullOrWhiteSpace(patientItem.Patient.Dnr) && string.IsNullOrWhiteSpace(patientItem.Patient.Fnr);
            patientItem.Patient.UpdateFromPasient(pasient, patientItem.KnownIdentityValues);

            patientItem.Utlending = pasient.Utlending;
            patientItem.Frikort = pasient.Frikort;
            // The responsible doctor list is replaced on each sync, not merged with earlier
            // entries.
            patientItem.ResponsibleDoctors = new List<ResponsibleDoctor>();

            foreach (var doctor in pasient.AnsvarligLege)
            {
                patientItem.ResponsibleDoctors.Add(new ResponsibleDoctor
                {
                    FamilyName = doctor.Etternavn,
                    GivenName = doctor.Fornavn,
                    HprId = doctor.Hpr,
                    Role = doctor.Rolle,
                    Speciality = doctor.Spesialitet,
                    ShowLastNameFirstInFullName = serverConfiguration.ShowLastNameFirstInFullName
                });

                // Only a doctor whose role is Fastlege and who has a non-empty HPR id sets
                // FastlegeHprId; when several qualify, the last one wins. If none qualifies, the
                // earlier value is kept.
                if (CodingSystems.RoleToPatientM25.FromValue(doctor.Rolle.V) == CodingSystems.RoleToPatientM25.Fastlege)
                {
                    if (!string.IsNullOrEmpty(doctor.Hpr))
                    {
                        patientItem.FastlegeHprId = doctor.Hpr;
                    }
                }
            }

            // True only for a D-number to fødselsnummer switch. For example, Dnr set and Fnr empty
            // before, then Fnr set and Dnr empty after, gives true. Any other case resets the flag
            // to false.
            patientItem.IdentityChangedFromDnrToFnr = hasDnr && !string.IsNullOrWhiteSpace(patientItem.Patient.Fnr) && string.IsNullOrWhiteSpace(patientItem.Patient.Dnr);
        }

        /// <summary>
        /// Maps the EPJ identifiers to MsgHead Ident objects for the repository lookup,
        /// materialized into a list.
        /// </summary>
        private static IEnumerable<Ident> ConvertIdents(IEnumerable<global::FM.Common.DataModel.Felleskomponent.V1.Ident> idents)
        {
            return idents.Select(ident => new Ident(ident.Id, ident.TypeId)).ToList();
        }
    }
}
