/*
 * Each case starts from one valid input and changes a single field, so each refusal can be traced
 * to that field alone. User builds a valid user whose validity depends only on the roles passed.
 * Validate wraps that user in a SkrivBrukerInfo, which is the form the helper checks. The patient
 * test does the same through a factory delegate. Refusals are compared with the client's localized
 * texts rather than literal strings, so the texts can change without breaking these cases, while a
 * different text being chosen still fails.
 */
using System;
using FM.Client.Model.EpjApi.ValidatorHelpers;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using Xunit;
using ClientTexts = FM.Client.ViewModel.I18NProperties;

namespace FM.Tests.Client
{
    /// <summary>
    /// The EPJ API's checks of what the EPJ system writes: users (name, status, password, exactly one clinical
    /// role of the known kinds, identifiers of known types) and patients (login, prescription and CAVE ids as GUIDs),
    /// each refusal with its own text.
    /// </summary>
    public class ModelEpjApiValidationTests
    {
        /// <summary>
        /// Fills in a name, a password, an active status and one Hpr identifier, so that only the
        /// roles passed decide the outcome; User() with no roles lacks the required clinical role.
        /// </summary>
        private static BrukerInfo User(params CodedString[] roles)
        {
            var user = new BrukerInfo { BrukerNavn = "lege1", Passord = "hemmelig", Status = new CodedString { V = "1", DN = "Aktiv" } };
            foreach (var role in roles) user.Role.Add(role);
            user.Id.Add(new Ident("12345678", CodingSystems.Identity.Hpr));
            return user;
        }

        /// <summary>
        /// Puts the single user into the BrukerInfo list of a fresh write request, since the helper
        /// validates a whole SkrivBrukerInfo and not one user.
        /// </summary>
        private static IValidationResponse Validate(BrukerInfo user)
        {
            var input = new SkrivBrukerInfo();
            input.BrukerInfo.Add(user);
            return SkrivBrukerInfoValidatorHelper.Validate(input);
        }

        [Fact]
        public void A_user_with_one_clinical_role_and_known_identifiers_is_accepted()
        {
            // Doctor plus Admin is accepted: Admin does not count as a second clinical role, so
            // the user still has exactly one.
            Assert.True(Validate(User(CodingSystems.UserType.Doctor, CodingSystems.UserType.Admin)).Successful);
        }

        [Fact]
        public void A_user_is_refused_for_what_is_missing_or_contradicts()
        {
            var texts = ClientTexts.Instance;
            var noName = User(CodingSystems.UserType.Nurse);
            // A name of only a space counts as missing, not just a null or empty one.
            noName.BrukerNavn = " ";
            var noPassword = User(CodingSystems.UserType.Nurse);
            // An empty password is refused as missing.
            noPassword.Passord = "";
            var unknownId = User(CodingSystems.UserType.Nurse);
            // A second identifier with a type value the validator does not know makes the whole
            // user fail, even though the Hpr identifier beside it is valid.
            unknownId.Id.Add(new Ident("1", new CodedValue { V = "ZZZ", S = "2.16.578.1.12.4.1.1.8116" }));

            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedUsername, Validate(noName).ErrorMessage);
            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedPassword, Validate(noPassword).ErrorMessage);
            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedRole, Validate(User()).ErrorMessage);
            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedId, Validate(unknownId).ErrorMessage);
            // Doctor together with Nurse contradicts and has its own text, apart from the
            // missing-role one.
            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedDoctorAndNurseOrAssistant,
                Validate(User(CodingSystems.UserType.Doctor, CodingSystems.UserType.Nurse)).ErrorMessage);
            // A role code outside the known kinds is told apart from a missing role by its own
            // text.
            Assert.Equal(texts.EpjApiSkrivBrukerInfoValidationFailedUnknownUserType,
                Validate(User(new CodedString { V = "99", DN = "Portier" })).ErrorMessage);
            // Successful is checked as well, so the refusal is confirmed and not only its message.
            Assert.False(Validate(noName).Successful);
        }

        [Fact]
        public void A_patient_write_needs_a_login_and_GUID_ids_for_its_CAVE_entries_and_named_prescriptions()
        {
            var texts = ClientTexts.Instance;
            // A factory, so each case gets a fresh valid input and changing one does not leak into
            // the others or into the valid run.
            Func<SkrivPasient> write = () =>
            {
                var input = new SkrivPasient { LoginInfo = new LoginInfo { BrukerNavn = "lege1", Passord = "hemmelig" } };
                // An empty prescription id still passes, as the valid run shows: only a
                // prescription that has an id must be a GUID.
                input.Resept.Add(new Resept { ReseptId = "" });
                // A fresh GUID, so the base input has a valid CAVE entry and only the added
                // entries decide the outcome.
                input.CAVE.Add(new CAVE { CAVEId = Guid.NewGuid().ToString() });
                return input;
            };
            var noPassword = write();
            noPassword.LoginInfo.Passord = null;
            var badPrescription = write();
            // "R-17" is not a GUID, and the expected text is built from that same id.
            badPrescription.Resept.Add(new Resept { ReseptId = "R-17" });
            var badCave = write();
            badCave.CAVE.Add(new CAVE { CAVEId = "" });

            Assert.True(SkrivPasientValidationHelper.Validate(write()).Successful);
            Assert.Equal(texts.EpjApiSkrivPaseitnNoPassword, SkrivPasientValidationHelper.Validate(noPassword).ErrorMessage);
            Assert.Equal(texts.EpjApiSkrivPasientPrescriptionIdIsNotAGuid("R-17"), SkrivPasientValidationHelper.Validate(badPrescription).ErrorMessage);
            // Unlike the empty prescription id, an empty CAVE id is refused, and the text is built
            // from the empty string.
            Assert.Equal(texts.EpjApiSkrivPasientCAVEIdIsNotAGuid(""), SkrivPasientValidationHelper.Validate(badCave).ErrorMessage);
        }
    }
}
