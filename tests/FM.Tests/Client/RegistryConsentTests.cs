using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client;
using FM.Client.Model;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using StructureMap;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's registry joins the consent dialog's save: the patient model service it gives
    /// records the consent through the M9.5 periods contract and asks the message-request contract
    /// for the M24.1 (the contracts are answered in the test, as the WCF channels would).
    /// </summary>
    [Collection("ObjectFactory")]
    public class RegistryConsentTests
    {
        [Fact]
        public void The_clients_registry_joins_the_consent_save_to_the_periods_and_message_request_contracts()
        {
            var calls = new List<string>();
            var container = new Container(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.AddRegistry<ClientRegistry>();
            });
            container.Configure(x =>
            {
                x.For<IWcfPatientService>().Use(new ContractProxy<IWcfPatientService>()
                    .On("GetPatient", a => { calls.Add("GetPatient"); return new PatientItem { Id = (Guid)a[0] }; }).Contract);
                x.For<IWcfM95PeriodsService>().Use(new ContractProxy<IWcfM95PeriodsService>()
                    .On("SavePatientConsentInfo", a => { calls.Add("SavePatientConsentInfo"); return null; }).Contract);
                x.For<IWcfMessageRequestService>().Use(new ContractProxy<IWcfMessageRequestService>()
                    .On("RequestUnsignedM241", a => { calls.Add("RequestUnsignedM241"); return new XElement("MsgHead"); }).Contract);
            });

            var patientService = container.GetInstance<IPatientService>();
            var result = ModelCalls.Callback<Tuple<PatientItem, XElement>>(callback => patientService.UpdatePatientQueryRfPermissionAndGetM241(
                Guid.NewGuid(), new PatientConsentInfo { IsConsentGiven = true }, null, true, true, CodingSystems.ConsentGivenBy.Patient, callback));

            Assert.True(result.Successful);
            Assert.Equal(new[] { "SavePatientConsentInfo", "RequestUnsignedM241", "GetPatient" }, calls);
        }
    }
}
