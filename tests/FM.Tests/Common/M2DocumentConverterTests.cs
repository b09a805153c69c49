/*
 * Builds an older NAV application whose applied-for drug is a bare branded-drug element, and runs
 * it through M2V24DocumentConverter with a null constructor argument. The result must hold exactly
 * one ForskrivningB64 element in the newer application namespace. Its text is Base64 of UTF-8 XML,
 * which decodes to a Forskrivning element in the older prescribing namespace with the branded drug
 * as its only child.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common.DataModel.DocumentConverter.V24ToV25;
using Xunit;

namespace FM.Tests.Common
{
    public class M2DocumentConverterTests
    {
        [Fact]
        public void A_2010_07_01_application_embeds_its_branded_drug_in_a_prescription_wrapper()
        {
            XNamespace m2 = "http://www.kith.no/xmlstds/eresept/m2/2010-07-01";
            XNamespace fs = "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01";
            var application = new XElement(m2 + "SoknadNav",
                new XElement(m2 + "Soknad3a",
                    new XElement(m2 + "OmsoktLegemiddel",
                        new XElement(fs + "LegemiddelMerkevare", new XElement(fs + "NavnFormStyrke", "Paracet tab 500 mg")))));

            XElement converted = new M2V24DocumentConverter(null).ConvertDocument(application);

            XElement b64 = converted.Descendants(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")).Single();
            XElement payload = XElement.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(b64.Value)));
            Assert.Equal(fs + "Forskrivning", payload.Name);
            Assert.Equal(fs + "LegemiddelMerkevare", payload.Elements().Single().Name);
        }
    }
}
