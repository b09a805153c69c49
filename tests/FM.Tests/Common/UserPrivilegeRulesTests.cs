/*
 * Runs CheckUserPrivilege, built with a PrescriptionApproveConditionChecker, against users created
 * with chosen roles and no privileges. The tests cover which owner roles a user may proceed from,
 * and how a false trailing flag or a read-only role blocks actions. They also cover the midwife's
 * limits by ATC code and patient gender, matching privileges by code, who may sign and send what
 * is pending, double signing of drafts, and PLL maintenance. One shared checker serves every test,
 * so each test builds its own users and passes every input as an argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;
using Xunit;

namespace FM.Tests.Common
{
    public class UserPrivilegeRulesTests
    {
        private static readonly CheckUserPrivilege Check = new CheckUserPrivilege(new PrescriptionApproveConditionChecker());

        /// <summary>
        /// An enabled user with the given roles, an empty privilege list and default preferences.
        /// With no roles at all, the user counts as read-only.
        /// </summary>
        private static User UserWith(params string[] roles) =>
            new User { Id = Guid.NewGuid(), Enabled = true, Role = roles.ToList(), Privileges = new List<CodedValue>(), Preferences = new Preferences() };

        /// <summary>
        /// Only the gender varies; the other patient details are null or false.
        /// </summary>
        private static PatientLimitedInfo Patient(CsGenderEnum gender) =>
            new PatientLimitedInfo(Guid.NewGuid(), "Kari", null, "Nordmann", gender, null, null, null, null, null, false,
                null, null, false, false, false, false, false, null);

        [Fact]
        public void The_common_registry_builds_the_privilege_checks()
        {
            // Builds its own container instead of using the process-wide ObjectFactory, so this
            // class needs no ObjectFactory collection.
            var container = new StructureMap.Container(new FM.Common.CommonRegistry());

            Assert.IsType<CheckUserPrivilege>(container.GetInstance<ICheckUserPrivilege>());
        }

        [Theory]
        [InlineData("Doctor", "Dentist", true)]
        [InlineData("Dentist", "Doctor", false)]
        [InlineData("Midwife", "Nurse", true)]
        [InlineData("Nurse", "Assistant", true)]
        [InlineData("Nurse", "Doctor", false)]
        [InlineData("Assistant", "Nurse", false)]
        [InlineData("Doctor", null, true)]
        [InlineData("Nurse", null, false)]
        public void A_user_proceeds_from_owners_of_its_own_or_a_lesser_role(string role, string owner, bool expected)
        {
            // The cases form a ladder. A doctor may proceed from a dentist but not the reverse, a
            // midwife from a nurse, and a nurse from an assistant but not from a doctor. A null
            // owner lets a doctor proceed but not a nurse.
            Assert.Equal(expected, Check.UserCanProceedFromOwner(UserWith(role), owner));
        }

        [Fact]
        public void An_unauthenticated_caller_or_a_read_only_user_may_do_nothing()
        {
            var doctor = UserWith(User.Roles.Doctor);
            doctor.Privileges.Add(new CodedValue { V = CodingSystems.UserPrivileges.ViewMessageLog.V });

            // These checks fail when the trailing flag is false, even though the user holds the
            // role and the granted privilege.
            Assert.False(Check.UserCanProceedFromOwner(doctor, User.Roles.Doctor, false));
            Assert.False(Check.HasPrivilege(doctor, CodingSystems.UserPrivileges.ViewMessageLog, false));
            // Adding the read-only role to a doctor blocks changing prescriptions.
            Assert.False(Check.CanChangePrescriptions(UserWith(User.Roles.Doctor, User.Roles.ReadOnly), "N02BE01", false, false, null));
            Assert.True(Check.IsReadOnly(UserWith()));
        }

        [Fact]
        public void Midwives_change_only_the_special_atc_group_for_female_patients()
        {
            var midwife = UserWith(User.Roles.Midwife);

            // For a midwife, only G03AA07 passes, and only with a female patient and the third
            // argument false. A doctor passes with the other code, a male patient and both flags
            // set.
            Assert.True(Check.CanChangePrescriptions(midwife, "G03AA07", false, false, Patient(CsGenderEnum.Female)));
            Assert.False(Check.CanChangePrescriptions(midwife, "G03AA07", true, false, Patient(CsGenderEnum.Female)));
            Assert.False(Check.CanChangePrescriptions(midwife, "G03AA07", false, false, Patient(CsGenderEnum.Male)));
            Assert.False(Check.CanChangePrescriptions(midwife, "N02BE01", false, false, Patient(CsGenderEnum.Female)));
            Assert.True(Check.CanChangePrescriptions(UserWith(User.Roles.Doctor), "N02BE01", true, true, Patient(CsGenderEnum.Male)));
        }

        [Fact]
        public void Granted_privileges_are_matched_by_code_and_all_required_ones_must_be_held()
        {
            var nurse = UserWith(User.Roles.Nurse);
            // A privilege is granted by setting only its code value.
            nurse.Privileges.Add(new CodedValue { V = CodingSystems.UserPrivileges.ViewMessageLog.V });

            // Each check passes only for the privilege it needs. HasRequiredAccessPrivileges fails
            // as soon as one listed code is missing.
            Assert.True(Check.CanViewMessageLog(nurse));
            Assert.False(Check.CanManageFestUpdates(nurse));
            Assert.True(Check.HasRequiredAccessPrivileges(nurse, new List<string> { CodingSystems.UserPrivileges.ViewMessageLog.V }));
            Assert.False(Check.HasRequiredAccessPrivileges(nurse, new List<string> { CodingSystems.UserPrivileges.ViewMessageLog.V, CodingSystems.UserPrivileges.ManageFestUpdates.V }));
        }

        [Fact]
        public void Limited_users_sign_and_send_only_what_their_role_may_send()
        {
            var nurse = UserWith(User.Roles.Nurse);
            var midwife = UserWith(User.Roles.Midwife);
            var doctor = UserWith(User.Roles.Doctor);

            // arguments: special ATC group pending, LIB without refusjon pending, non-H messages pending, M25.1 pending, hospital, limited lookup
            Assert.True(Check.CanSignAndSend(null, nurse, false, true, true, false, false, false));
            // A nurse is refused once the special ATC group is pending, which a midwife may send.
            Assert.False(Check.CanSignAndSend(null, nurse, true, false, true, false, false, false));
            // A pending M25.1 stops a nurse but not a doctor.
            Assert.False(Check.CanSignAndSend(null, nurse, false, true, true, true, false, false));
            Assert.True(Check.CanSignAndSend(null, midwife, true, false, true, false, false, false));
            Assert.True(Check.CanSignAndSend(null, doctor, false, false, true, true, false, false));
            // The limited-lookup flag stops even a doctor.
            Assert.False(Check.CanSignAndSend(null, doctor, false, false, true, true, false, true));

            // With the right to prescribe, the nurse no longer counts as limited and may send when
            // nothing special is pending.
            nurse.HasRightToPrescribeMedications = true;
            Assert.False(Check.HasLimitedLibSignSend(nurse));
            Assert.True(Check.CanSignAndSend(null, nurse, false, false, true, false, false, false));
        }

        [Fact]
        public void Registration_drafts_are_double_signed_by_another_user_whose_role_may()
        {
            var nurse = UserWith(User.Roles.Nurse);
            nurse.RolePrivileges = new RolePrivileges { CanDoubleSign = true };
            var author = UserWith(User.Roles.Nurse);

            // The approver is another nurse whose role privileges allow double signing. The same
            // nurse approving its own draft is refused.
            Assert.True(Check.CanApproveRejectDraft(nurse, author, User.Roles.Nurse, false, DraftStates.New, true, CodingSystems.PrescriptionType.RegistrationOnly, false, false, false, true));
            Assert.False(Check.CanApproveRejectDraft(nurse, nurse, User.Roles.Nurse, false, DraftStates.New, true, CodingSystems.PrescriptionType.RegistrationOnly, false, false, false, true));
            // The double-signing nurse is refused an ERP-type electronic-or-printout draft, and is
            // also refused a draft whose owner role is assistant.
            Assert.False(Check.CanApproveRejectDraft(nurse, author, User.Roles.Nurse, false, DraftStates.New, false, CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription, false, false, false, true, isErpTypeDraft: true));
            Assert.False(Check.CanApproveRejectDraft(nurse, author, User.Roles.Assistant, false, DraftStates.New, true, CodingSystems.PrescriptionType.RegistrationOnly, false, false, false, true));
            // With a doctor as approver and one more flag set, the same kind of ERP-type draft is
            // approved.
            Assert.True(Check.CanApproveRejectDraft(UserWith(User.Roles.Doctor), author, User.Roles.Nurse, false, DraftStates.New, false, CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription, false, false, true, true, isErpTypeDraft: true));
        }

        [Fact]
        public void The_pll_is_kept_by_doctors_where_the_institution_has_it()
        {
            var doctor = UserWith(User.Roles.Doctor);

            // With availability All, a doctor qualifies outright, but with User availability only
            // after the doctor's PllEnabled preference is set; a nurse does not qualify here.
            Assert.True(Check.CanMaintainPll(doctor, PllAvailability.All));
            Assert.False(Check.CanMaintainPll(doctor, PllAvailability.User));
            doctor.Preferences.PllEnabled = true;
            Assert.True(Check.CanMaintainPll(doctor, PllAvailability.User));
            Assert.False(Check.CanMaintainPll(UserWith(User.Roles.Nurse), PllAvailability.All));
            // ShouldMaintainPll for the same doctor depends on its three trailing flags: true,
            // false, true gives false, while false, true, false gives true.
            Assert.False(Check.ShouldMaintainPll(doctor, PllAvailability.All, true, false, true));
            Assert.True(Check.ShouldMaintainPll(doctor, PllAvailability.All, false, true, false));
        }
    }
}
