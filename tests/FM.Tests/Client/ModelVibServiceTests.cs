using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's prescription (vib) service over the server's vib contract: a patient's prescriptions of one
    /// medication are looked up with the medication sent as its FEST XML, or with none for free text and preparations.
    /// </summary>
    public class ModelVibServiceTests
    {

        [Fact]
        public void The_prescriptions_of_a_medication_are_looked_up_by_its_XML_or_by_the_free_text_id()
        {
            var sent = new List<object[]>();
            var found = new List<LibItemInfo>();
            var server = new ContractProxy<IWcfVibService>()
                .On(nameof(IWcfVibService.LoadDistinctVibItemsForMedication), args => { sent.Add(args); return found; });
            var service = new VibService(server.Contract);
            var patientId = Guid.NewGuid();
            var freeTextId = Guid.NewGuid();
            var medication = new LegemiddelVirkestoff { NavnFormStyrke = "Paracetamol tab 500 mg" };

            var byMedication = ModelCalls.Callback<IList<LibItemInfo>>(callback => service.LoadDistinctVibItemsForMedication(patientId, medication, null, null, callback));
            var byFreeText = ModelCalls.Callback<IList<LibItemInfo>>(callback => service.LoadDistinctVibItemsForMedication(patientId, null, freeTextId, null, callback));

            Assert.Same(found, byMedication.Value);
            Assert.True(byFreeText.Successful);
            Assert.Equal(patientId, sent[0][0]);
            Assert.Same(medication.Untyped, sent[0][1]);
            Assert.Equal(new object[] { patientId, null, freeTextId, null }, sent[1]);
        }
    }
}
