/*
 * Checks imported patient records before they are used, in two independent ways.
 * ValidatePatientForImport collects readable messages and remembers each accepted patient key in
 * the patientIds set, so the same instance catches a patient repeated later in one import run.
 * ValidatePatient runs an ordered series of checks and returns a typed failure result for the
 * first one that fails, or null when all pass. ValidatePatientId and ValidateId supply the
 * identity rule: one non-blank identifier of a type counts as valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel
{
    public class EpjApiPatientValidator : IEpjApiPatientValidator
    {
        /// <summary>
        /// Keys of patients already accepted by ValidatePatientForImport, formatted as
        /// "TypeId.V::Id". Nothing clears the set, so it grows for the life of this instance and
        /// repeats are found across calls.
        /// </summary>
        private readonly HashSet<string> patientIds = new HashSet<string>();

        public I18NProperties I18N
        {
            get { return I18NProperties.Instance; }
        }

        /// <summary>
        /// Returns an empty list when the patient passes. At most one message is added: missing
        /// identity, no Xxx ident, or a repeated Xxx key.
        /// </summary>
        public IEnumerable<string> ValidatePatientForImport(Pasient patient)
        {
            List<string> retList = new List<string>();
            if (patient.Id == null || patient.Id.Count == 0)
            {
                retList.Add(string.Format("Patient '{0} {1} {2}' has no identity.", patient.Fornavn, patient.Mellomnavn, patient.Etternavn));
            }
            else
            {
                // Only the first Xxx ident is used. Any further Xxx idents on the same patient are
                // ignored here.
                Felleskomponent.V1.Ident xxxId =
                    patient.Id.Where(id => CodingSystems.Identity.Xxx.Equals(id.TypeId)).FirstOrDefault();

                if (xxxId == null)
                {
                    // The message names the first ident of any type, since there is no Xxx ident
                    // to report.
                    Felleskomponent.V1.Ident firstId = patient.Id[0];
                    retList.Add(string.Format("Patient with id {0}={1} has no identity of type XXX.", firstId.TypeId.V, firstId.Id));
                }
                else
                {
                    string patIdKey = String.Format("{0}::{1}", xxxId.TypeId.V, xxxId.Id);
                    // The first patient with a given key is recorded and passes. A later patient
                    // whose type and id give the same key, for example "X::123", gets the "defined
                    // multiple times" message.
                    if (this.patientIds.Contains(patIdKey))
                    {
                        retList.Add(String.Format("Patient with id {0}={1} is defined multiple times.",
                            xxxId.TypeId.V, xxxId.Id));
                    }
                    else
                    {
                        this.patientIds.Add(patIdKey);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure wins, so the error code reflects
        /// the earliest problem. Null means valid. patient.Id must be non-null, because
        /// ValidatePatientId enumerates it before anything else.
        /// </summary>
        public ValidationResult<TEpjApiSvar> ValidatePatient<TEpjApiSvar>(Pasient patient, bool xxxIdRequired)
            where TEpjApiSvar : IEpjApiSvar, new()
        {
            if (!this.ValidatePatientId(patient, xxxIdRequired))
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.PATIENT_NO_VALID_ID, null, null, null, false) { EpjApiSvar = { Feilmelding = xxxIdRequired ? this.I18N.EpjApiPatientXxxInvalid : this.I18N.EpjApiPatientHasNoValidId } };
            }

            // Only Fastlege entries are read for the HPR length check. A missing AnsvarligLege
            // list is treated as empty.
            List<string> fastlegeHpr = (patient.AnsvarligLege ?? Enumerable.Empty<AnsvarligLege>()).Where(x => x.Rolle == CodingSystems.RoleToPatientM25.Fastlege).Select(x => x.Hpr).ToList();
            // An HPR longer than ten characters fails. The message quotes the first offending
            // value.
            if (fastlegeHpr.Any(x => !string.IsNullOrEmpty(x) && x.Length > 10))
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.INVALID_FASTLEGE_HPR_ID, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiInvalidFastlegeHprId(fastlegeHpr.FirstOrDefault(x => !string.IsNullOrEmpty(x) && x.Length > 10)) } };
            }

            if (string.IsNullOrWhiteSpace(patient.Fornavn) ||
                string.IsNullOrWhiteSpace(patient.Etternavn))
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.MISSING_PATIENT_DATA, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatientFirstOrLastnameMissing } };
            }

            // Blank Fnr or Dnr values are left out before counting. Two non-blank Fnr entries
            // fail, while one non-blank entry plus one blank entry passes.
            List<Felleskomponent.V1.Ident> fnrs = patient.Id
                .Where(x => CodingSystems.Identity.Fnr.Equals(x.TypeId) && !string.IsNullOrWhiteSpace(x.Id))
                .ToList();
            if (fnrs.Count() > 1)
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.INVALID_PAT_ID, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatientHasMultipleFnr } };
            }

            List<Felleskomponent.V1.Ident> dnrs = patient.Id
                .Where(x => CodingSystems.Identity.Dnr.Equals(x.TypeId) && !string.IsNullOrWhiteSpace(x.Id))
                .ToList();
            if (dnrs.Count() > 1)
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.INVALID_PAT_ID, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatientHasMultipleDnr } };
            }

            // A birth date equal to default(DateTime) counts as missing, the same as no value at
            // all.
            bool hasBirthdateAndGender = patient.Fodseldato.HasValue &&
                 patient.Fodseldato.Value != default(DateTime) &&
                 patient.Kjonn != null &&
                 !string.IsNullOrWhiteSpace(patient.Kjonn.V);

            // The patient must be identifiable by a non-blank Fnr, a non-blank Dnr, or both birth
            // date and gender.
            if (!fnrs.Any() && !dnrs.Any() && !hasBirthdateAndGender)
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.MISSING_PATIENT_DATA, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatientIdentificationIncomplete } };
            }

            // Address type, postal code and city are required. The street is not checked.
            if (patient.Adresse == null ||
                patient.Adresse.Type == null ||
                string.IsNullOrWhiteSpace(patient.Adresse.Type.V) ||
                string.IsNullOrWhiteSpace(patient.Adresse.PostalCode) ||
                string.IsNullOrWhiteSpace(patient.Adresse.City))
            {
                return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.MISSING_PATIENT_DATA, null, null, null, false)
                { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatientAddressIncomplete } };
            }

            if (patient.AnsvarligLege != null && patient.AnsvarligLege.Any())
            {
                // Every responsible doctor must have the Fastlege or MultidoseDoctor role. One
                // other role fails the whole patient.
                if (patient.AnsvarligLege.Any(x => x.Rolle != CodingSystems.RoleToPatientM25.Fastlege &&
                                                   x.Rolle != CodingSystems.RoleToPatientM25.MultidoseDoctor))
                {
                    return new ValidationResult<TEpjApiSvar>((int)EpjApiResultType.INVALID_RESPONSIBLEDOC_ROLE, null, null, null, false)
                    { EpjApiSvar = { Feilmelding = this.I18N.EpjApiPatienHasInvalidRolleDefinition } };
                }
            }

            return null;
        }

        /// <summary>
        /// When xxxIdRequired is set, only the Xxx ident counts. Otherwise the patient passes if
        /// any one of the four ident types has exactly one non-blank entry. For example, two Fnr
        /// entries and a single Dnr still pass.
        /// </summary>
        public bool ValidatePatientId(Pasient patient, bool xxxIdRequired)
        {
            bool xxxIdValid = this.ValidateId(patient.Id.Where(id => CodingSystems.Identity.Xxx.Equals(id.TypeId)).ToList());
            if (xxxIdRequired)
            {
                return xxxIdValid;
            }

            bool fnrValid = this.ValidateId(patient.Id.Where(id => CodingSystems.Identity.Fnr.Equals(id.TypeId)));
            bool dnrValid = this.ValidateId(patient.Id.Where(id => CodingSystems.Identity.Dnr.Equals(id.TypeId)));
            bool hnrValid = this.ValidateId(patient.Id.Where(id => CodingSystems.Identity.Hnr.Equals(id.TypeId)));
            return xxxIdValid || fnrValid || dnrValid || hnrValid;
        }

        /// <summary>
        /// Two entries of the same type count as invalid, and so do zero entries or one blank id.
        /// </summary>
        private bool ValidateId(IEnumerable<Felleskomponent.V1.Ident> idents)
        {
            if (idents != null)
            {
                List<Felleskomponent.V1.Ident> list = idents.ToList();
                return list.Count == 1 && !string.IsNullOrWhiteSpace(list.Single().Id);
            }

            return false;
        }
    }
}
