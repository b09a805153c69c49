/*
 * Tests CompareAndUpdatePatientAddresses with an M25 message whose address has no Type and an M912
 * whose items-in-use field the stubbed decoder turns into a message with a typed home address. The
 * patient starts with no addresses. Afterwards both addresses must be on the patient, the M25 one
 * first, and the patient repository must have been called with Update.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M912.V2018_07_01;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The patient's addresses taken over from the multidose messages (M25 and the M12 lists'
    /// items in use): an address without a type is kept beside the typed ones.
    /// </summary>
    public class CompareAndUpdatePatientAddressesTypeTests
    {
        private const string MsgHeadNs = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        /// <summary>
        /// Wraps an address fragment in MsgHead/MsgInfo/Patient in the msghead namespace, the shape
        /// used both for the M25 message and for the decoded item.
        /// </summary>
        private static XElement Message(string address) => XElement.Parse(
            $"<MsgHead xmlns='{MsgHeadNs}'><MsgInfo><Patient>{address}</Patient></MsgInfo></MsgHead>");

        [Fact]
        public void AnUntypedAddressAndThenATypedOneAreBothAddedToAPatientWithoutMainAddress()
        {
            var patients = new CallRecorder<IPatientRepository>();
            // The decoder ignores its input and returns the typed-address message on every call,
            // so the base64 text in the M912 does not matter.
            var decoder = new CallRecorder<ITryToParseAndValidateXmlFromBase64>()
                .Answer("TryParseAndValidateXml", a => (MsgHead)Message("<Address><Type V='H' DN='Bostedsadresse'/><StreetAdr>Storgata 1</StreetAdr><City>Oslo</City></Address>"));
            var m25 = new M25Item { M25Message = Message("<Address><StreetAdr>Postboks 9</StreetAdr></Address>") };
            var m912 = (M912)XElement.Parse(
                "<M912 xmlns='http://www.ehelse.no/xmlstds/eresept/m912/2018-07-01'><Pasient><VarerIBrukB64>AAAA</VarerIBrukB64></Pasient></M912>");
            // No PatientAddress entries are set, so there is no main address yet.
            var patient = new PatientItem { Id = Guid.NewGuid() };

            new CompareAndUpdatePatientAddresses(patients.Instance, decoder.Instance).CompareAndUpdate(m912, m25, patient);

            Assert.Equal(new[] { "Postboks 9", "Storgata 1" }, patient.PatientAddress.Select(a => a.StreetAdr).ToArray());
            Assert.Contains(patients.Calls, c => c.Item1 == "Update");
        }
    }
}
