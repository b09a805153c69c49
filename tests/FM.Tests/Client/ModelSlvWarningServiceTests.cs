using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's SLV warning service: the medicines agency's warnings for a medication come from the server as FEST
    /// XML and reach the screens as typed FEST warnings; no answer means no warnings.
    /// </summary>
    public class ModelSlvWarningServiceTests
    {
        private static readonly XNamespace M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";

        [Fact]
        public void A_medications_warnings_come_back_typed_and_none_as_an_empty_list()
        {
            var server = new ContractProxy<IWcfSlvWarningService>()
                .On(nameof(IWcfSlvWarningService.GetVarselSlvByLegemiddelMerkevareId), args => (string)args[0] != "ID_MERKE_1" ? null
                    : new List<XElement> { new XElement(M30 + "OppfVarselSlv", new XElement(M30 + "Id", "ID_VARSEL_1")), new XElement(M30 + "OppfVarselSlv", new XElement(M30 + "Id", "ID_VARSEL_2")) });
            var service = new SlvWarningService(server.Contract);

            Assert.Equal(new[] { "ID_VARSEL_1", "ID_VARSEL_2" }, service.GetVarselSlvByLegemiddelMerkevareId("ID_MERKE_1").Select(v => v.Id));
            Assert.Empty(service.GetVarselSlvByLegemiddelMerkevareId("ID_MERKE_2"));
        }
    }
}
