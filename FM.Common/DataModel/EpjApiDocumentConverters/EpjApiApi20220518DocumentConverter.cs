/*
 * Converts documents of the 2022-05-18 schema. Requests are renamed up to 2024-08-12, and
 * responses are renamed down to 2019-07-26. No element is changed in either direction. A document
 * whose root is in another namespace throws ArgumentException. Otherwise it becomes the base-class
 * Document, which ReplaceNamespace rewrites and which is returned.
 */
using System;
using System.Xml.Linq;
    using System.Xml;

    namespace FM.Common.DataModel.EpjApiDocumentConverters
    {
        [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18")]
        public class EpjApiApi20220518DocumentConverter : EpjApiDocumentConverterBase
        {
            private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

            public EpjApiApi20220518DocumentConverter(Framework.IServiceLocator serviceLocator) : base(serviceLocator)
            {
                nsMgr.AddNamespace(@"epj", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18");
            }

            /// <summary>
            /// The namespace check comes first, so a wrongly routed document fails before Document
            /// is overwritten.
            /// </summary>
            public override XElement ConvertDocument(XElement document)
            {
                if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18"))
                {
                    throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
                }
                Document = document;

                ReplaceNamespace(
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18",
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");

                return Document;
            }

            /// <summary>
            /// Unlike the 2024-08-12 downgrade, nothing is stripped here; only the namespace
            /// changes.
            /// </summary>
            public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
            {
                if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18"))
                {
                    throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
                }
                Document = document;

                ReplaceNamespace(
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18",
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26");

                return Document;
            }
        }
    }
