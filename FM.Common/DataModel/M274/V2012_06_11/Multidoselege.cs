/*
 * Wraps the Multidoselege XML element as a typed object whose properties read and write named
 * child elements of the underlying XML tree. A static constructor runs once for the type, filling
 * a shared name-to-type map and a six-entry sequence content model. IXMetaData exposes both,
 * together with the schema name, origin and type manager. Simple children are converted with
 * built-in XML Schema datatypes, while HerId and Telefon are cast to Felleskomponent.V1 types.
 * Instances are created by the XElement conversion, Load or Parse, and written out through Save,
 * all via FmTypedServices; HprId derives a zero-padded form of HprNr.
 */
namespace FM.Common.DataModel.M274.V2012_06_11
{
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using System;
    
    
    /// <summary>
    ///   <para>Represents the global element named Multidoselege in the schema.</para>
    /// </summary>
    public class Multidoselege : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Filled once by BuildElementDictionary in the static constructor and shared by every
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared by every instance; it records the expected order of the six children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        ///    Reads instance of Multidoselege from given XElement.
        /// </summary>
        public static explicit operator Multidoselege(XElement xe)
        {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<Multidoselege>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Multidoselege()
        {
            // Must be created before BuildElementDictionary runs, since that method only adds
            // entries. A repeated key would throw and leave the type unusable.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Entry order is the expected child order. Keep it in step with BuildElementDictionary
            // when adding or removing children.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("HprNr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("Org", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))});
        }
        
        public Multidoselege()
        {
        }
        
        public string HprNr
        {
            get
            {
                // HprNr is returned exactly as stored; HprId at the end of the class gives the
                // padded form.
                return FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("HprNr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("HprNr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Navn
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Org
        {
            get
            {
                return FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("Org", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Org", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public Felleskomponent.V1.Ident HerId
        {
            get
            {
                // HerId is cast to Felleskomponent.V1.Ident instead of being parsed with a
                // datatype, so its content is handled by that type.
                return ((Felleskomponent.V1.Ident)(GetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                SetElement(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        public DateTime? AktivTil
        {
            get
            {
                // Fetches the element once and checks for absence, so a missing AktivTil yields
                // null and ParseValue never receives a null element.
                XElement u = GetElement(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                if ((u == null))
                {
                    return null;
                }
                else
                {
                    // Converted with the xs:date datatype rather than xs:dateTime, so the stored
                    // text is treated as a date.
                    return FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(u, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
                }
            }
            set
            {
                // The value is nullable and is passed straight to SetElement, which decides how an
                // absent date is written.
                SetElement(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public Felleskomponent.V1.TeleCom Telefon
        {
            get
            {
                // Telefon is cast to Felleskomponent.V1.TeleCom in the same way HerId is cast to
                // Ident.
                return ((Felleskomponent.V1.TeleCom)(GetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                SetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reported as a global element, like M274, so it can also be loaded, parsed and
                // saved on its own.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///    Saves this instance of Multidoselege to given filepath.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Writes Untyped, the underlying XElement, so the output is exactly what the typed
            // properties have set.
            FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///    Saves this instance of Multidoselege to given TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///    Saves this instance of Multidoselege to given XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///    Loads instance of Multidoselege from given file path.
        /// </summary>
        public static Multidoselege Load(string xmlFile)
        {
            // The generic argument fixes the typed class that the loaded XML is returned as.
            return FmTypedParsing.FmTypedServices.Load<Multidoselege>(xmlFile);
        }
        
        /// <summary>
        ///    Loads instance of Multidoselege from given TextReader.
        /// </summary>
        public static Multidoselege Load(System.IO.TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<Multidoselege>(xmlFile);
        }
        
        /// <summary>
        ///    Parses Multidoselege from given string.
        /// </summary>
        public static Multidoselege Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<Multidoselege>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Overrides the base Clone so the copy is produced as a Multidoselege through
            // FmTypedServices.
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<Multidoselege>(this);
        }
        
        /// <summary>
        /// Must list the same six names as the content model. AktivTil maps to DateTime even though
        /// its property exposes DateTime?.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("HprNr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Org", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.String));
            localElementDictionary.Add(XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Felleskomponent.V1.Ident));
            localElementDictionary.Add(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Felleskomponent.V1.TeleCom));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Left-pads HprNr with '0' up to nine characters: "12345" gives "000012345", a
        /// nine-character value comes back unchanged, and a longer one is not cut. A null HprNr
        /// gives null through the null-conditional. It is read-only, computed on every call and has
        /// no element of its own in the XML.
        /// </summary>
        public string HprId { get { return HprNr?.PadLeft(9, '0'); } }
    }
}
