/*
 * Checks the EPJ API patient validator. A patient either passes with a null result or gets a
 * return code for missing identifiers or incomplete data. For imports, a list of problems is
 * returned, and one validator is used across several imports.
 */
using System;
using FM.Common.DataModel;
using FM.Common.DataModel.ApiCodes;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using Xunit;
using CS = FM.Common.DataModel.Stds.CS;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Tests.Common
{
    /// <summary>
    /// The checks a patient sent by the record system (EPJ API) must pass before the server stores it.
    /// </summary>
    public class EpjApiPatientValidationTests
    {
        /// <summary>
        /// Wraps a coded id type and value into an Ident.
        /// </summary>
        private static Ident Ident(CodedValue type, string value) => new Ident { TypeId = (CV)type, Id = value };

        /// <summary>
        /// Every patient built here has a first name, a last name and a home address, so each test
        /// removes only the part it checks.
        /// </summary>
        private static Pasient Patient(params Ident[] idents)
        {
            var patient = new Pasient
            {
                Fornavn = "Kari", Etternavn = "Nordmann",
                Adresse = new Address { Type = (CS)CodingSystems.AddressType.Bostedsadresse, PostalCode = "0150", City = "Oslo" }
            };
            foreach (var ident in idents)
            {
                patient.Id.Add(ident);
            }
            return patient;
        }

        /// <summary>
        /// Null when the patient passes, otherwise the return code of the answer.
        /// </summary>
        private static int? Code(ValidationResult<LesVarerIBrukSvar> result) => result?.EpjApiSvar.Returkode;

        [Fact]
        public void A_patient_with_one_fnr_name_and_address_passes()
        {
            Assert.Null(new EpjApiPatientValidator().ValidatePatient<LesVarerIBrukSvar>(Patient(Ident(CodingSystems.Identity.Fnr, "01017012345")), false));
        }

        [Fact]
        public void A_patient_is_rejected_for_ids_names_or_address()
        {
            var validator = new EpjApiPatientValidator();

            Assert.Equal(ReturnCode.PatientIdentifierMissing, Code(validator.ValidatePatient<LesVarerIBrukSvar>(Patient(), false)));
            // An fnr alone is not enough once the xxx id is required.
            Assert.Equal(ReturnCode.PatientIdentifierMissing, Code(validator.ValidatePatient<LesVarerIBrukSvar>(
                Patient(Ident(CodingSystems.Identity.Fnr, "01017012345")), xxxIdRequired: true)));

            var noName = Patient(Ident(CodingSystems.Identity.Fnr, "01017012345"));
            // A first name of only a space counts as missing.
            noName.Fornavn = " ";
            Assert.Equal(ReturnCode.PatientInformationIncomplete, Code(validator.ValidatePatient<LesVarerIBrukSvar>(noName, false)));

            var noAddress = Patient(Ident(CodingSystems.Identity.Fnr, "01017012345"));
            noAddress.Adresse = null;
            Assert.Equal(ReturnCode.PatientInformationIncomplete, Code(validator.ValidatePatient<LesVarerIBrukSvar>(noAddress, false)));
        }

        [Fact]
        public void An_import_reports_a_patient_given_twice_and_one_without_xxx_id()
        {
            var validator = new EpjApiPatientValidator();

            // The validator is shared, so it sees the same patient the second time and reports it
            // once.
            Assert.Empty(validator.ValidatePatientForImport(Patient(Ident(CodingSystems.Identity.Xxx, "A1"))));
            Assert.Single(validator.ValidatePatientForImport(Patient(Ident(CodingSystems.Identity.Xxx, "A1"))));
            // A patient with only an fnr has no xxx id and gets one problem.
            Assert.Single(validator.ValidatePatientForImport(Patient(Ident(CodingSystems.Identity.Fnr, "01017012345"))));
        }
    }
}
