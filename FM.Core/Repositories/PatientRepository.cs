/*
 * Finds patients by identity values and turns query results into lightweight patient records.
 * TryGetPatientLimitedInfoWithIdent matches one identity type and value to a patient id and then
 * reloads the patient through GetPatientLimitedInfoById. TryGetPatientWithIdent tries each
 * supplied identity of one type until a patient is found. ConvertToPatientLimitedInfo unpacks a
 * nested query tuple into identity numbers, gender, donor timing and a multidose admin flag.
 * ConvertToPatientFilterInfoRecord rebuilds a Patient from an entity so it can pick display
 * identity text, and it uses serverConfiguration for name order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using FM.Common;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public partial class PatientRepository : IPatientRepository
    {
        private PatientLimitedInfo TryGetPatientLimitedInfoWithIdent(FmDataContext db, Ident patientIdentity)
        {
            PatientLimitedInfo patientInfo = null;
            // When no identity row matches, FirstOrDefault on a Guid gives Guid.Empty, and the
            // check below relies on that. If several patients share the pair, the first row the
            // query returns wins.
            Guid foundPatientGuid = (from p in db.PatientEntities
                from ident in p.PatientIdentEntities
                where ident.IdentityType == patientIdentity.TypeId.V && ident.IdentityValue == patientIdentity.Id
                select p.Id).FirstOrDefault();
            if (foundPatientGuid != Guid.Empty)
            {
                // The full record comes from a separate lookup by id, not from the db context
                // passed in.
                patientInfo = GetPatientLimitedInfoById(foundPatientGuid);
            }
            return patientInfo;
        }

        private PatientItem TryGetPatientWithIdent(FmDataContext db, IEnumerable<Ident> patientIdentities, CodedValue typeId)
        {
            PatientItem patientInfo = null;
            // Only identities whose TypeId equals typeId are tried, in the order given, so an
            // earlier identity takes precedence.
            foreach (var patientIdent in patientIdentities.Where(x => x.TypeId == typeId))
            {
                var identitytype = patientIdent.TypeId.V;
                var identityvalue = patientIdent.Id;
                patientInfo = ConvertToPatientItem((from p in db.PatientEntities
                    from ident in p.PatientIdentEntities
                    where ident.IdentityType == identitytype && ident.IdentityValue == identityvalue
                    select p).FirstOrDefault(), false);
                // The loop stops at the first identity that yields a patient. If none does, null
                // is returned.
                if (patientInfo != null)
                {
                    break;
                }
            }
            return patientInfo;
        }

        /// <summary>
        /// Tuple layout: Item1 holds three name strings, Item2 the stored gender, Item3 seven donor
        /// times and flags, Item4 four identity entities plus a list of strings, and Item5 the
        /// multidose doctor. A null queryResult gives null.
        /// </summary>
        private PatientLimitedInfo ConvertToPatientLimitedInfo(Guid id, bool lastNameFirst, Tuple<Tuple<string, string, string>, string, Tuple<DateTime?, DateTime?, DateTime?, DateTime?, bool, bool, bool>, Tuple<PatientIdentEntity, PatientIdentEntity, PatientIdentEntity, PatientIdentEntity, List<string>>, MultidoseDoctorEntity> queryResult)
        {
            PatientLimitedInfo patientLimitedInfo = null;
            if (queryResult != null)
            {
                string genderStr = queryResult.Item2;
                string fnr;
                string dnr;
                string hnr;

                PatientIdentEntity fnrEntity = queryResult.Item4.Item1;
                PatientIdentEntity dnrEntity = queryResult.Item4.Item2;
                PatientIdentEntity hnrEntity = queryResult.Item4.Item3;
                var patientDoseAdmins = queryResult.Item4.Item5;

                // Each identity is kept only when ValidateActualIdType classifies its value as the
                // slot's own type. Otherwise the slot stays null.
                fnr = fnrEntity != null && CodingSystems.Identity.Fnr.V.Equals(IdentHelper.ValidateActualIdType(fnrEntity.IdentityValue)) ? fnrEntity.IdentityValue : null;
                dnr = dnrEntity != null && CodingSystems.Identity.Dnr.V.Equals(IdentHelper.ValidateActualIdType(dnrEntity.IdentityValue)) ? dnrEntity.IdentityValue : null;
                // A value in the fnr slot that failed as fnr but validates as a dnr fills dnr when
                // no dnr was found.
                dnr = dnr ?? (fnrEntity != null && fnr == null && CodingSystems.Identity.Dnr.V.Equals(IdentHelper.ValidateActualIdType(fnrEntity.IdentityValue)) ? fnrEntity.IdentityValue : null); //For backward capability of identtype using SSNType instead of Fnr or Dnr
                hnr = hnrEntity != null && CodingSystems.Identity.Hnr.V.Equals(IdentHelper.ValidateActualIdType(hnrEntity.IdentityValue)) ? hnrEntity.IdentityValue : null;
                hnr = hnr ?? (fnrEntity != null && fnr == null && CodingSystems.Identity.Hnr.V.Equals(IdentHelper.ValidateActualIdType(fnrEntity.IdentityValue)) ? fnrEntity.IdentityValue : null); //For backward capability of identtype using SSNType instead of Fnr or Dnr
                
                // Gender comes first from the stored string, then from fnr, dnr and hnr in that
                // order. It stays Undefined when all are missing.
                CsGenderEnum gender = CsGenderEnum.Undefined;
                if (!string.IsNullOrWhiteSpace(genderStr))
                {
                    gender = CsGender.GetValue(CodingSystems.Gender.FromValue(genderStr));
                }
                else if (fnr != null)
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(fnr);
                }
                else if (dnr != null)
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(dnr);
                }
                else if (hnr != null)
                {
                    gender = IdentHelper.GetGenderFromFnrOrDnr(hnr);
                }

                var donorTimes = queryResult.Item3;
                var donorPlannedBirthTime = donorTimes.Item2;
                var donorActualBirthTime = donorTimes.Item3;
                var donorLastModified = donorTimes.Item4;

                // Planned at t=1 and actual at t=5 makes recplanActive true and donorLastChanged
                // t=5. Planned at t=9 and actual at t=5 makes it false with t=9. With only one
                // time set, that time is used, and recplanActive is true only if the set time is
                // the actual one.
                var donorLastChanged = donorPlannedBirthTime ?? donorActualBirthTime;

                var recplanActive = donorActualBirthTime.HasValue &&
                                    (!donorPlannedBirthTime.HasValue ||
                                     donorPlannedBirthTime.Value <= donorActualBirthTime.Value);

                if (donorPlannedBirthTime != null && donorActualBirthTime != null)
                    donorLastChanged = donorPlannedBirthTime.Value <= donorActualBirthTime.Value ? donorActualBirthTime : donorPlannedBirthTime;

                // The admin flag is true only when GetLocalUser returns a user for the multidose
                // doctor entity.
                var isMultiDoseAdmin = GetLocalUser(queryResult.Item5, false) != null;

                // The three name strings go first, then gender and donorTimes.Item1. The three
                // boolean donor flags are passed through unchanged, after the admin flag.
                patientLimitedInfo = new PatientLimitedInfo(id, queryResult.Item1.Item1, queryResult.Item1.Item2, queryResult.Item1.Item3,
                    gender, donorTimes.Item1, fnr, dnr, hnr,  queryResult.Item4.Item4.IdentityValue, lastNameFirst, donorLastChanged, donorLastModified, isMultiDoseAdmin,
                 donorTimes.Item5, donorTimes.Item6, donorTimes.Item7, recplanActive, patientDoseAdmins);
            }

            return patientLimitedInfo;
        }

        /// <summary>
        /// A null entity gives a null record.
        /// </summary>
        private IPatientFilterInfoRecord ConvertToPatientFilterInfoRecord(PatientEntity patient)
        {
            IPatientFilterInfoRecord patientFilterInfoRecord = null;
            if (patient != null)
            {
                var patientInfo = new Patient
                                  {
                                      DateOfBirth = patient.DateOfBirth,
                                      FamilyName = patient.FamilyName,
                                      Sex = patient.Gender == null ? null : CodingSystems.Gender.FromValue(patient.Gender),
                                      GivenName = patient.GivenName,
                                      MiddleName = patient.MiddleName,
                                      Nationality = patient.Nationality == null ? null : CodingSystems.CountryCodes.FromValue(patient.Nationality) 
                                  };
                // Every stored identity is copied as an Ident with its coded type, so the Patient
                // helpers can classify them.
                foreach (var ident in patient.PatientIdentEntities)
                {
                    patientInfo.Ident.Add(new Ident {TypeId = CodingSystems.Identity.FromValue(ident.IdentityType), Id = ident.IdentityValue});
                }
                // With neither fnr nor dnr, IdentityText is shown, or the birth date in the
                // current UI culture if that text is blank. Otherwise Fnr is shown, falling back
                // to IdentityText when Fnr is blank, for example when only a dnr exists.
                patientFilterInfoRecord = new PatientFilterInfoRecord {Id = patient.Id,
                    FnrDnr = patientInfo.HasNoFnrAndDnr ? (string.IsNullOrWhiteSpace(patientInfo.IdentityText) ? patientInfo.DateOfBirth?.ToString(CultureInfo.CurrentUICulture) : patientInfo.IdentityText) : (string.IsNullOrWhiteSpace(patientInfo.Fnr) ? patientInfo.IdentityText : patientInfo.Fnr), 
                    Name = FormatFullName.GetFullName(patientInfo.GivenName, patientInfo.MiddleName, patientInfo.FamilyName, serverConfiguration.ShowLastNameFirstInFullName)};
            }

            return patientFilterInfoRecord;
        }
    }
}
