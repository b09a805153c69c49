using System.Linq;
using System.Xml.Linq;
using FM.Client.Model.EpjApi;
using FM.Client.Model.EpjApi.EpjApiCom;
using FM.Common;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.DataModel.EpjApiDocumentConverters;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using StructureMap;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The EPJ API's entry point for the EPJ system (XML text in, XML text out): a request that cannot be read,
    /// is in a version the module does not know, or is another request than the one called, is answered at once
    /// with return code 3 and the reason, without reaching the module.
    /// </summary>
    [Collection("ObjectFactory")]
    public class ModelEpjApiBridgeTests
    {
        private static EpjApiBridge Bridge()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                // The server's vib contract, which the oldest version's answer converter looks prescriptions up in.
                x.For<IWcfAnonymousVibService>().Use(new ContractProxy<IWcfAnonymousVibService>().Contract);
            });
            var locator = ObjectFactory.GetInstance<IServiceLocator>();
            // The module itself (IEpjApi) is not reached by a refused request.
            return new EpjApiBridge(null, locator.Get<IXDocumentValidator>(), locator.Get<ILog>(), locator.Get<IEpjApiRootDocumentConverter>(),
                new EpjApiDebugLogger(locator.Get<IClock>(), locator.Get<IDevTestRegistryProvider>()), new ContractProxy<IWcfAnonymousLoggingService>().Contract);
        }

        private static (XElement answer, int code, string reason) Answer(string xml)
        {
            var answer = XElement.Parse(xml);
            var ns = answer.Name.Namespace;
            return (answer, (int)answer.Element(ns + "Returkode"), (string)answer.Element(ns + "InternFeilmelding"));
        }

        [Fact]
        public void A_request_that_cannot_be_read_is_answered_with_code_3_in_the_oldest_known_version()
        {
            var (answer, code, reason) = Answer(Bridge().LesCave("<LesCave"));

            Assert.Equal(XNamespace.Get("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01") + "LesCaveSvar", answer.Name);
            Assert.Equal(3, code);
            Assert.StartsWith("Could not parse XML", reason);
        }

        [Fact]
        public void A_request_in_an_unknown_version_or_for_another_call_is_refused_with_code_3()
        {
            var bridge = Bridge();
            XNamespace current = EpjApiConverterNameSpace.CurrentNameSpace;

            var unknown = Answer(bridge.LesCave("<LesCave xmlns=\"urn:epjapi:1999\"/>"));
            // A version whose converter chain to the current one is broken (2014-05-02's converter stands in no part).
            var unconvertible = Answer(bridge.LesCave("<LesCave xmlns=\"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12\"/>"));
            var otherCall = Answer(bridge.LesCave(new XElement(current + "LesVarslinger").ToString()));

            Assert.Equal(3, unknown.code);
            Assert.Contains("'urn:epjapi:1999' is not supported", unknown.reason);
            Assert.Equal(3, unconvertible.code);
            Assert.Contains("is not supported", unconvertible.reason);
            Assert.Equal(3, otherCall.code);
            Assert.Contains("root element is not correct", otherCall.reason);
            // Answered in the version the request was written in.
            Assert.Equal(current + "LesCaveSvar", otherCall.answer.Name);
        }
    }
}
