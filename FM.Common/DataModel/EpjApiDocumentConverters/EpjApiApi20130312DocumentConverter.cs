/*
 * Upgrades EPJ API requests from the 2013-03-12 schema to 2014-01-14. For StartPasient and
 * StartCave, it moves the msghead Organisation tree out of Innleggelse/AnsvarligEnhet into a new
 * Organisasjon element placed just before Innleggelse. The nested levels of that tree become
 * Institusjon, Avdeling and Post. It also adds a generated Id before InnleggelsesTidspunkt. Each
 * accepted document then has its namespace rewritten by the base class's ReplaceNamespace.
 * Responses pass through untouched.
 */
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M1.V2010_05_01;
using FM.Common.Framework;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Utilities;
using System;
using System.Linq;
using System.Xml.Linq;
    using System.Xml;

    namespace FM.Common.DataModel.EpjApiDocumentConverters
    {
        /// <summary>
        /// The attribute carries the same namespace that ConvertDocument demands of its input.
        /// </summary>
        [DocumentConverterAttribute("http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12")]
        public class EpjApiApi20130312DocumentConverter : EpjApiDocumentConverterBase
        {
            /// <summary>
            /// Maps the epj and m1 prefixes used in the path expressions passed to FindElement.
            /// </summary>
            private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

            public EpjApiApi20130312DocumentConverter(Framework.IServiceLocator serviceLocator) : base(serviceLocator)
            {
                nsMgr.AddNamespace(@"epj", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12");
                nsMgr.AddNamespace(@"m1", @"http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }

            public override XElement ConvertDocument(XElement document)
            {
                // Only 2013-03-12 documents are accepted; anything else throws, so each document
                // has to reach the converter for its own namespace.
                if (!document.Name.NamespaceName.Equals(@"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12"))
                {
                    throw new ArgumentException(@"Cannot convert element of type " + document.Name, nameof(document));
                }
                // Document is base-class state that FindElement and ReplaceNamespace work on, so
                // it must be set before either is called.
                Document = document;


                // Other request types skip the restructuring and only get the namespace change
                // below.
                if ((Document.Name.LocalName == @"StartPasient") || (Document.Name.LocalName == @"StartCave"))
                {
                var innleggelseElement = FindElement("epj:Innleggelse", nsMgr);
                if (innleggelseElement != null)
                {
                    var organisasjonElement = FindElement("epj:Innleggelse/epj:AnsvarligEnhet", nsMgr);
                    if (organisasjonElement != null)
                    {
                        // Detached before the child check, so the old AnsvarligEnhet wrapper is
                        // gone from the output even when it holds no Organisation.
                        organisasjonElement.Remove();
                        var organisasjonChildElement = organisasjonElement.Element(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                        if (organisasjonChildElement != null)
                        {
                            // Lower levels are detached one at a time further down, so each level
                            // ends up in its own wrapper instead of staying nested in the level
                            // above.
                            organisasjonChildElement.Remove();
                            
                            var organisation = (FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)organisasjonChildElement;
                            // The RSH id picks the level of the tree that names the institution;
                            // it is null when no level qualifies.
                            var rshId = GetFirstValidInstitutionRshId(organisation);

                            var mappings = serviceLocator.Get<ICacheOrganizationMappings>();
                            var orgService = serviceLocator.Get<IWcfAnonymousOrganizationService>();
                            // The original top-level element is not copied into the output;
                            // Institusjon content comes from this lookup, and when it returns
                            // null, Organisasjon is still inserted but without Institusjon.
                            var organisasjonerElement = mappings.GetInstitutionByRshId(rshId, orgService);

                            var organisasjonElementEpjApi = new XElement(
                                        XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                            if (organisasjonerElement != null)
                            {
                                var institusjonElement = new XElement(XName.Get("Institusjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                                institusjonElement.Add(organisasjonerElement);
                                organisasjonElementEpjApi.Add(institusjonElement);

                            }

                            var avdelingChildElement = organisasjonChildElement.Element(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                            if (avdelingChildElement != null)
                            {
                                avdelingChildElement.Remove();
                                // A department without a valid RSH id is left out, yet its own
                                // child is still looked at below and can still become Post.
                                if (((FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)avdelingChildElement).HasValidRshId())
                                {
                                    var avdeling = new XElement(XName.Get("Avdeling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                                    avdeling.Add(avdelingChildElement);
                                    organisasjonElementEpjApi.Add(avdeling);
                                }

                                var postChildElement = avdelingChildElement.Element(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                                if (postChildElement != null)
                                {
                                    postChildElement.Remove();
                                    var post = new XElement(XName.Get("Post", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"));
                                    post.Add(postChildElement);
                                    organisasjonElementEpjApi.Add(post);
                                }
                                
                            }

                            // The new element is inserted even when it has no children at all.
                            innleggelseElement.AddBeforeSelf(organisasjonElementEpjApi);
                        }
                    }
                    var innleggelsestidspunktElement = innleggelseElement.Element(XName.Get("InnleggelsesTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12"));
                    if (innleggelsestidspunktElement != null)
                    {
                        // The Id comes from SequentialGuid, so converting the same request twice
                        // gives two different Ids.
                        innleggelsestidspunktElement.AddBeforeSelf(new XElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14"), SequentialGuid.NewGuid().ToString()));
                    }
                }
                }
                // Runs after the restructuring, and the element names used by the lookups above
                // are in the 2013-03-12 namespace, which would no longer match once renamed.
                ReplaceNamespace(
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12",
                    @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-01-14");

                return Document;
            }

        /// <summary>
        /// Walks down Organisation1 from the top. It stops at the first level whose Ident list is
        /// non-empty, has no blank Id and has at least one RSH-typed entry, or at the deepest
        /// level. It returns that level's RshId only when HasValidRshId holds, otherwise null.
        /// Example: a top level whose idents carry no RSH type and a child with a valid RSH ident
        /// yield the child's RshId.
        /// </summary>
        private static string GetFirstValidInstitutionRshId(FM.Common.DataModel.MsgHead.V2006_05_24.Organisation organisasjon)
        {
            FM.Common.DataModel.MsgHead.V2006_05_24.Organisation org = organisasjon;
            while (org?.Organisation1 != null
                   && (org.Ident == null || !org.Ident.Any() || org.Ident.Any(x => string.IsNullOrWhiteSpace(x.Id)) ||
                       org.Ident.All(x => x.TypeId?.V != CodingSystems.IdTypesForOrganizations.Rsh.V)))
            {
                org = org.Organisation1;
            }
            return (org != null && org.HasValidRshId()) ? org.RshId : null;
        }
        

            /// <summary>
            /// Responses are returned as they came in; no downgrade to 2013-03-12 takes place.
            /// </summary>
            public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
            {
                return document;
            }
        }
    }
