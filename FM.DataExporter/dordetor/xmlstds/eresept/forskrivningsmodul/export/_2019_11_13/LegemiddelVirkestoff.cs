/*
 * Wraps one virkestoff element of the 2019-11-13 e-resept export schema as a typed object over an
 * underlying XML element. Each public property reads or writes one child element, found by its
 * name in the schema namespace. A static constructor fills a shared name-to-type map and a
 * sequence content model once per type, and the IXMetaData members hand both to the LINQ to XSD
 * library for typing and ordering children. Save, Load, Parse, Clone and the XElement cast go
 * through XTypedServices, and FromLegemiddelVirkestoff fills a new instance from the internal data
 * model object.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Xml.Schema.Linq;

namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    
    
    /// <summary>
    ///Informasjon om virkestoff.
    ///</summary>
    public class LegemiddelVirkestoff : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances; maps each of the five child element names to the CLR type used
        /// for it, so the library can wrap children as CV, CS or string. It is filled only by
        /// BuildElementDictionary, from the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        /// <summary>
        /// Set once in the static constructor to the ordered sequence of the five child elements,
        /// and handed out by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public LegemiddelVirkestoff() : 
                base()
        {
        }
        
        /// <summary>
        ///ATC-kode for legemiddelvirkestoffet.
        ///</summary>
        public CV Atc
        {
            get
            {
                // Returns the Atc child cast to CV; the cast relies on the library having typed
                // that child as CV, matching its entry in localElementDictionary.
                return ((CV)(this.GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                this.SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Navn på virkestoff og hvilken form og styrke virkestoffet forekommer i.
        ///</summary>
        public string NavnFormStyrke
        {
            get
            {
                // Reads the text of the NavnFormStyrke child, parsed with the XML Schema built-in
                // string datatype.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes the value as the text of the NavnFormStyrke child, serialized with the
                // same built-in string datatype the getter parses with.
                this.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Legemiddelets reseptgruppe som angir type foreskrivningsrett.
        ///</summary>
        public CS Reseptgruppe
        {
            get
            {
                // Reseptgruppe is a CS, unlike Atc and LegemiddelformKort, which are CV; this cast
                // must stay in line with the CS entry in BuildElementDictionary.
                return ((CS)(this.GetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                this.SetElement(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Legemiddelformer registrert med tilvirkningsfarmasi og som er nødvendig for å finne igjen informasjon om resepterbare legemidler, 
        ///prepareringer, urtemidler og kosmetiske midler.
        ///</summary>
        public CV LegemiddelformKort
        {
            get
            {
                return ((CV)(this.GetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set
            {
                this.SetElement(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        /// <summary>
        ///Legemiddelvirkestoffets nummer.
        ///</summary>
        public string Id
        {
            get
            {
                // Id is read as plain schema string text, the same way as NavnFormStyrke, not as a
                // number.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Allows to retrieve type mappings at runtime.
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static map itself, so anything changed through it affects
                // every instance.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Pairs this class with the LegemiddelVirkestoff type name in the 2019-11-13
                // export namespace, the same namespace used for every child element name.
                return XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Xsd;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Uses the single shared LinqToXsdTypeManager instance, the same one the explicit
                // XElement cast passes in.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves XML representation of the object to a specified file.
        ///</summary>
        public void Save(string xmlFile)
        {
            // Saves Untyped, the underlying XElement, so the output is the current XML tree,
            // including any children set through the properties.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML representation of the object to a specified text writer.
        ///</summary>
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML representation of the object to a specified XML writer.
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads XML representation of the object from a specified file.
        ///</summary>
        public static LegemiddelVirkestoff Load(string xmlFile)
        {
            // Load and Parse both build the instance through XTypedServices with this class as the
            // type argument, so the result is typed as LegemiddelVirkestoff.
            return XTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        /// <summary>
        ///Loads XML representation of the object from a specified text reader.
        ///</summary>
        public static LegemiddelVirkestoff Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<LegemiddelVirkestoff>(xmlFile);
        }
        
        /// <summary>
        ///Creates the object from its XML representation.
        ///</summary>
        public static LegemiddelVirkestoff Parse(string xml)
        {
            return XTypedServices.Parse<LegemiddelVirkestoff>(xml);
        }
        
        /// <summary>
        ///Clones current object by serializing it to memory and deserializing again.
        ///</summary>
        public override XTypedElement Clone()
        {
            // The result is a separate LegemiddelVirkestoff, so later changes to the copy do not
            // reach this object's XML.
            return XTypedServices.CloneXTypedElement<LegemiddelVirkestoff>(this);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The element map is filled first, then the five
        /// children are recorded as a sequence in the order Atc, NavnFormStyrke, Reseptgruppe,
        /// LegemiddelformKort, Id, which is the order the content model gives the library.
        /// </summary>
        static LegemiddelVirkestoff()
        {
            BuildElementDictionary();
            var sequence_843f891119144787b98c8c6311cac15b = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            contentModel = sequence_843f891119144787b98c8c6311cac15b;
        }
        
        public static explicit operator LegemiddelVirkestoff(XElement xe)
        {
            // Wraps an existing XElement as this type through the shared type manager, used as
            // (LegemiddelVirkestoff)element.
            return XTypedServices.ToXTypedElement<LegemiddelVirkestoff>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each name may appear only once; it is called
        /// only from the static constructor, which runs once per type.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
            localElementDictionary.Add(XName.Get("Reseptgruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CS));
            localElementDictionary.Add(XName.Get("LegemiddelformKort", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Converts the internal FM.Common V2013_10_08 model object to this export element; a null
        /// input returns null rather than an empty element.
        /// </summary>
        public static LegemiddelVirkestoff FromLegemiddelVirkestoff(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff legemiddelVirkestoff)
        {
            if (legemiddelVirkestoff == null)
            {
                return null;
            }

            // The object initializer runs the setters in the written order, which follows the
            // schema sequence. Atc and LegemiddelformKort go through CV.FromCodedValue,
            // Reseptgruppe goes through CS.FromCodedString, and the two strings are copied as they
            // are.
            return new LegemiddelVirkestoff
            {
                Atc = CV.FromCodedValue(legemiddelVirkestoff.Atc),
                NavnFormStyrke = legemiddelVirkestoff.NavnFormStyrke,
                Reseptgruppe = CS.FromCodedString(legemiddelVirkestoff.Reseptgruppe),
                LegemiddelformKort = CV.FromCodedValue(legemiddelVirkestoff.LegemiddelformKort),
                Id = legemiddelVirkestoff.Id
            };

        }
    }
}
