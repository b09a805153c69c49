/*
 * Each test builds a PatientService over three contract proxies that log every call's name into a
 * shared list, in call order, and keep the arguments of the consent save and of the M24.1 request.
 * The tests run UpdatePatientQueryRfPermissionAndGetM241 through ModelCalls.Callback. They check
 * which server calls were made, in what order, and what the callback got: the patient from
 * GetPatient paired with the MsgHead element, or with null when no M24.1 was requested.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using Xunit;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;

namespace FM.Tests.Client
{
    /// <summary>
    /// The consent dialog's save (C08 over the patient model service): the consent to RF lookups is
    /// recorded, and an M24.1 to sign is asked for only when the permission to receive M8 changed.
    /// </summary>
    public class PatientConsentTests
    {
        private readonly Guid patientId = Guid.NewGuid();
        /// <summary>
        /// Server call names in the order they arrive; xUnit gives each test a new instance, so the
        /// list starts empty.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        private PatientConsentInfo savedConsent;
        private object[] m241Request;

        private PatientService CreateService()
        {
            var patients = new ContractProxy<IWcfPatientService>()
                .On("GetPatient", a => { calls.Add("GetPatient"); return new PatientItem { Id = (Guid)a[0] }; });
            var periods = new ContractProxy<IWcfM95PeriodsService>()
                .On("SavePatientConsentInfo", a => { calls.Add("SavePatientConsentInfo"); savedConsent = (PatientConsentInfo)a[1]; return null; });
            var requests = new ContractProxy<IWcfMessageRequestService>()
                .On("RequestUnsignedM241", a => { calls.Add("RequestUnsignedM241"); m241Request = a; return new XElement("MsgHead"); });
            return new PatientService(patients.Contract, periods.Contract, requests.Contract);
        }

        [Fact]
        public void A_changed_M8_permission_records_the_consent_and_brings_the_M241_to_sign_with_the_patient()
        {
            var consent = new PatientConsentInfo { IsConsentGiven = true, InstitutionId = Guid.NewGuid() };
            var ward = new Organisation { OrganisationName = "Medisinsk avdeling" };
            var givenBy = CodingSystems.ConsentGivenBy.Guardian;

            // The two flags here are true and then false; the other test passes false and then
            // true and expects no M24.1.
            var result = ModelCalls.Callback<Tuple<PatientItem, XElement>>(callback =>
                CreateService().UpdatePatientQueryRfPermissionAndGetM241(patientId, consent, ward, true, false, givenBy, callback));

            Assert.True(result.Successful);
            Assert.Same(consent, savedConsent);
            // The consent is saved first, then the M24.1 is requested, and the patient is read
            // last.
            Assert.Equal(new[] { "SavePatientConsentInfo", "RequestUnsignedM241", "GetPatient" }, calls);
            // The M24.1 withdraws the permission (isApproval false), for the ward, given by the guardian.
            Assert.Equal(patientId, m241Request[0]);
            // The ward organisation is sent as XML, so the check looks for its name inside the
            // serialized element.
            Assert.Contains("Medisinsk avdeling", ((XElement)m241Request[1]).ToString());
            Assert.Equal(false, m241Request[2]);
            Assert.Same(givenBy, m241Request[3]);
            Assert.Equal(patientId, result.Value.Item1.Id);
            Assert.Equal("MsgHead", result.Value.Item2.Name.LocalName);
        }

        [Fact]
        public void An_unchanged_M8_permission_asks_for_no_M241_and_an_unchanged_consent_is_not_recorded()
        {
            var result = ModelCalls.Callback<Tuple<PatientItem, XElement>>(callback =>
                CreateService().UpdatePatientQueryRfPermissionAndGetM241(patientId, null, null, false, true, CodingSystems.ConsentGivenBy.Patient, callback));

            Assert.True(result.Successful);
            // A null consent is not saved and no M24.1 is requested, so the only server call is
            // the patient read.
            Assert.Equal(new[] { "GetPatient" }, calls);
            Assert.Null(result.Value.Item2);
        }
    }
}
