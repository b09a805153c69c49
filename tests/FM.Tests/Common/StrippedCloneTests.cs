/*
 * Gives three kinds of item, each with a name and one price element, to GetStrippedClone. It
 * expects each clone to have no PrisVare anywhere beneath it but to keep its name element.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using Xml.Schema.Linq;
using Xunit;

namespace FM.Tests.Common
{
    public class StrippedCloneTests
    {
        private static readonly XName PrisVareName = XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");

        /// <summary>
        /// The theory data holds factories rather than items, so each case builds its item only
        /// when it runs.
        /// </summary>
        public static TheoryData<Func<XTypedElement>> Items => new TheoryData<Func<XTypedElement>>
        {
            () => { var item = new MedForbMatr { Navn = "Kompress" }; item.PrisVare.Add(new PrisVare()); return item.GetStrippedClone(); },
            () => { var item = new Naringsmiddel { Navn = "Sondemat" }; item.PrisVare.Add(new PrisVare()); return item.GetStrippedClone(); },
            () => { var item = new Brystprotese { Navn = "Protese" }; item.PrisVare.Add(new PrisVare()); return item.GetStrippedClone(); },
        };

        [Theory]
        [MemberData(nameof(Items))]
        public void A_stripped_clone_holds_no_prices(Func<XTypedElement> strippedClone)
        {
            XElement clone = strippedClone().Untyped;

            Assert.Empty(clone.Descendants(PrisVareName));
            // The name check shows that stripping removes only the prices, not the whole content.
            Assert.Contains(clone.Elements(), e => e.Name.LocalName == "Navn");
        }
    }
}
