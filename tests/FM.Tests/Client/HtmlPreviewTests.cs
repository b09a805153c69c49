using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model.HtmlPreview;
using FM.Client.ViewModel;
using FM.Common;
using FM.Common.DataModel.M15.V2006_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.WhatsNew;
using StructureMap;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's HTML preview: the transformers from the client's container load the stylesheets that
    /// FM.Stylesheets compiled into XsltResources, and turn a prescription (M1, with the medicines agency's
    /// answer passed as the stylesheet parameter) and a delivery report (M6) and its delivery into HTML.
    /// The screens that take a transformer or the kortdose presenter are created from the client's container
    /// (but for S07 and S22, which also take the printing of WPF documents, and S40, which takes the main
    /// window: their WPF types do not load under Mono), and the what's-new text S40 shows is read.
    /// </summary>
    [Collection("ObjectFactory")]
    public class HtmlPreviewTests
    {
        /// <summary>
        /// The client's container as App.Bootstrap sets it up (the proxies find it through ObjectFactory), but for
        /// AppRegistry, whose WPF window types do not load under Mono: its system notification is taken as given.
        /// </summary>
        private static IContainer Client()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.AddRegistry<ClientRegistry>();
                x.For<ISystemNotification>().Use<GivenNotification>();
            });
            return ObjectFactory.Container;
        }

        private class GivenNotification : ISystemNotification
        {
            public void ShowNotification(string message, string title = null)
            {
            }
        }

        private static MsgHead Message(string type, string name, string content) => (MsgHead)XElement.Parse(
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'>" +
            "<MsgInfo><Type V='" + type + "' DN='" + name + "'/><MIGversion>v1.2 2006-05-24</MIGversion>" +
            "<GenDate>2026-03-05T10:00:00</GenDate><MsgId>7d1c9b6e-0f4a-4c55-9c1e-1d2b3c4d5e6f</MsgId></MsgInfo>" +
            "<Document><RefDoc><MsgType V='XML' DN='XML-instans'/><Content>" + content + "</Content></RefDoc></Document></MsgHead>");

        private const string Delivery =
            "<Utlevering xmlns='http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08'>" +
            "<ReseptId>R-4711</ReseptId><Utleveringsdato>2026-03-06</Utleveringsdato><Annullering>false</Annullering>" +
            "<ReseptDokLegemiddel xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08'><Varegruppekode V='L' DN='Legemiddel'/><Antall>3</Antall></ReseptDokLegemiddel>" +
            "</Utlevering>";

        [Fact]
        public void A_prescription_and_the_agencys_answer_are_shown_as_html()
        {
            var transformer = Client().GetInstance<IPrescriptionToHtmlTransformer>();
            var prescription = Message("ERM1", "Resept",
                "<Resept xmlns='http://www.kith.no/xmlstds/eresept/m1/2013-10-08' xmlns:fs='http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08'>" +
                "<Forskrivningsdato>2026-03-05</Forskrivningsdato><Utloper>2027-03-05</Utloper><RefNr>R-4711</RefNr>" +
                "<ReseptDokLegemiddel><Varegruppekode V='L' DN='Legemiddel'/><Antall>2</Antall>" +
                "<fs:Forskrivning><fs:Bruksomrade>Mot smerter</fs:Bruksomrade><fs:Bruk V='1' DN='Fast'/></fs:Forskrivning></ReseptDokLegemiddel></Resept>");
            var answer = (SvarSLV)XElement.Parse(
                "<SvarSLV xmlns='http://www.kith.no/xmlstds/eresept/m15/2006-10-06'>" +
                "<ReseptId>R-4711</ReseptId><Innvilget V='2' DN='Nei'/><BegrunnelseAvslag>Ikke dokumentert</BegrunnelseAvslag></SvarSLV>");

            var html = XElement.Parse(transformer.PrescriptionToXhtml(prescription, new List<SvarSLV> { answer }).TrimStart('\uFEFF'));

            Assert.Equal("html", html.Name.LocalName);
            Assert.Equal("Resept", html.Element("head").Element("title").Value);
            var text = html.Element("body").Value;
            Assert.Contains("RefNr: R-4711", text);
            Assert.Contains("Forskrivningsdato: 2026-03-05", text);
            Assert.Contains("Bruksomrade: Mot smerter", text);
            Assert.Contains("Bruk: Fast (1)", text);
            Assert.Contains("Antall: 2", text);
            Assert.Contains("BegrunnelseAvslag: Ikke dokumentert", text);
            Assert.Contains("Innvilget: Nei (2)", text);
        }

        [Fact]
        public void A_delivery_report_and_its_delivery_are_shown_as_html()
        {
            var transformer = Client().GetInstance<IDeliveryToHtmlTransformer>();
            var report = Message("ERM6", "Utleveringsrapport til rekvirent",
                "<UtleveringsrapportRekvirent xmlns='http://www.kith.no/xmlstds/eresept/m6/2013-10-08'>" + Delivery + "</UtleveringsrapportRekvirent>");

            var reportHtml = XElement.Parse(transformer.M6ToXhtml(report).TrimStart('\uFEFF'));
            var deliveryHtml = XElement.Parse(transformer.SisteUtelveringToXhtml((Utlevering)XElement.Parse(Delivery)).TrimStart('\uFEFF'));

            Assert.Equal("Utleveringsrapport til rekvirent", reportHtml.Element("head").Element("title").Value);
            Assert.Equal("Utlevering", deliveryHtml.Element("head").Element("title").Value);
            foreach (var html in new[] { reportHtml, deliveryHtml })
            {
                var text = html.Element("body").Value;
                Assert.Contains("ReseptId: R-4711", text);
                Assert.Contains("Utleveringsdato: 2026-03-06", text);
                Assert.Contains("Varegruppekode: Legemiddel (L)", text);
                Assert.Contains("Antall: 3", text);
            }
        }

        [Fact]
        public void The_whats_new_text_is_read_from_the_release_notes()
        {
            var whatsNew = Client().GetInstance<IReadWhatsNewText>();

            Assert.Equal("Nytt i denne versjonen", whatsNew.WhatsNewHeading);
            Assert.StartsWith("Denne versjonen", whatsNew.WhatsNewText);
        }

        [Theory]
        [InlineData(typeof(S08ViewDeliveryMessageViewModel))]
        [InlineData(typeof(S10ViewApplicationStatusViewModel))]
        [InlineData(typeof(S21ViewM25StylesheetsViewModel))]
        [InlineData(typeof(S35ViewPrescriptionAndDeliveryMsgViewModel))]
        [InlineData(typeof(S42MedicationReviewHistoryViewModel))]
        [InlineData(typeof(S77SimpleMessageViewModel))]
        [InlineData(typeof(S98MedicationReviewViewModel))]
        [InlineData(typeof(S69KortdoseViewModel))]
        public void The_screen_is_created_from_the_clients_container(Type viewModel)
        {
            Assert.IsType(viewModel, Client().GetInstance(viewModel));
        }
    }
}
