/*
 * Typed wrappers from LINQ to XSD over XElement for three elements in one XML namespace. The first
 * is an event record with user, timestamp, event type, patient and two Vib children. The second is
 * a request holding login info, patient, organisation and a repeatable LibOppforing list. The
 * third is a reply with a return code and two message strings. Each class builds a static
 * name-to-type dictionary and a sequence content model once, in its static constructor, and
 * exposes both to the library through explicit IXMetaData members. The properties read and write
 * child elements of the wrapped element through GetElement and SetElement. Save, Load and Parse
 * hand the underlying untyped XElement to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// Typed view of the Hendelse element, whose six children are all single-valued and all kept in
    /// the wrapped XElement rather than in fields.
    /// </summary>
    public class Hendelse : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Static and shared by every Hendelse instance: it maps each child element name to the CLR
        /// type the library uses when it returns that child, so GetElement for Pasient yields a
        /// Pasient rather than a bare XElement.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static child-order description, handed to the library through IXMetaData.GetContentModel
        /// so it knows the sequence the six children must follow.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as a Hendelse, resolving its typed children through the
        /// shared type manager instance.
        /// </summary>
        public static explicit operator Hendelse(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Hendelse>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be assigned before BuildElementDictionary runs, because that method
        /// calls Add on it; swapping the two lines would throw a NullReferenceException during type
        /// initialisation and make the whole class unusable.
        /// </summary>
        static Hendelse()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The entries must appear in schema order; if a child element is added or renamed,
            // this list, BuildElementDictionary and the matching property must all be changed
            // together.
            contentModel = // sequence
                new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Hendelsestype", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("VibForHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("VibEtterHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                ); 
        }

        public Hendelse()
        {
        }
        
        /// <summary>
        /// Read as xs:string from the Bruker child; the setter writes the value back through the
        /// same built-in string datatype.
        /// </summary>
        public string Bruker
        {
            get
            {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
                
        /// <summary>
        /// Non-nullable DateTime parsed with the xs:dateTime datatype; unlike Returkode further
        /// down, the getter does not check whether the element exists before parsing.
        /// </summary>
        public System.DateTime Tidsstempel
        {
            get
            {
                return XTypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                SetElement(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }
                
        public string Hendelsestype
        {
            get
            {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Hendelsestype", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Hendelsestype", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
                
        /// <summary>
        /// The cast works because the dictionary maps the Pasient name to typeof(Pasient), so
        /// GetElement returns a typed Pasient object and not a plain element.
        /// </summary>
        public Pasient Pasient
        {
            get
            {
                return (Pasient)GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
                
        /// <summary>
        /// Same pattern as Pasient: the dictionary entry for VibForHendelse is what makes the cast
        /// on the returned element valid.
        /// </summary>
        public VibForHendelse VibForHendelse
        {
            get
            {
                return (VibForHendelse)GetElement(XName.Get("VibForHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("VibForHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
                
        /// <summary>
        /// Same pattern again, backed by the VibEtterHendelse dictionary entry; the content model
        /// places this child last.
        /// </summary>
        public VibEtterHendelse VibEtterHendelse
        {
            get
            {
                return (VibEtterHendelse)GetElement(XName.Get("VibEtterHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("VibEtterHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// The IXMetaData members are implemented explicitly, so callers reach them only through
        /// the interface; the library reads the static dictionary and content model through them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("Hendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); } }

        /// <summary>
        /// Fragment marks the element as coming from a schema fragment and not from a whole schema.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        /// <summary>
        /// Each Save overload writes Untyped, the raw XElement behind this wrapper, so the output
        /// holds whatever the properties have set on it.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse create the typed root directly through the generic XTypedServices
        /// helpers, with Hendelse as the target type.
        /// </summary>
        public static Hendelse Load(string xmlFile)
        {
            return XTypedServices.Load<Hendelse>(xmlFile);
        }

        public static Hendelse Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Hendelse>(xmlFile);
        }

        public static Hendelse Parse(string xml)
        {
            return XTypedServices.Parse<Hendelse>(xml);
        }

        /// <summary>
        /// Returns an XTypedElement; callers must cast the result back to Hendelse.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so listing the same element
        /// name twice would fail inside the static constructor and surface as a
        /// TypeInitializationException the first time the class is used.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Hendelsestype", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("VibForHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VibForHendelse));
            localElementDictionary.Add(XName.Get("VibEtterHendelse", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(VibEtterHendelse));
        }

        /// <summary>
        /// Every instance returns the same static model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed request element: three single children, then any number of LibOppforing children,
    /// which are the only list-valued content in this document.
    /// </summary>
    public class SkrivLibVedUtskrivning : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Per-instance cache for the list wrapper; it stays null until the LibOppforing getter or
        /// setter first creates it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<LibOppforing> LibOppforingField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator SkrivLibVedUtskrivning(XElement xe)
        {
            return XTypedServices.ToXTypedElement<SkrivLibVedUtskrivning>(xe, LinqToXsdTypeManager.Instance);
        }

        static SkrivLibVedUtskrivning()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = // sequence
                new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("LibOppforing", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                ); 
        }

        public SkrivLibVedUtskrivning()
        {
        }
        
        public LoginInfo LoginInfo
        {
            get
            {
                return (LoginInfo)GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
                
        public Pasient Pasient
        {
            get
            {
                return (Pasient)GetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
                
        public Organisasjon Organisasjon
        {
            get
            {
                return (Organisasjon)GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set
            {
                SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
                
        /// <summary>
        /// The getter builds the XTypedList on first access and binds it to this element and the
        /// LibOppforing name, so adding to or removing from the returned list works on child
        /// elements of this element.
        /// </summary>
        public IList<LibOppforing> LibOppforing
        {
            get
            {
                if ((LibOppforingField == null))
                {
                    LibOppforingField = new XTypedList<LibOppforing>(this, LinqToXsdTypeManager.Instance, XName.Get("LibOppforing", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                }
                return LibOppforingField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; this code removes no child
                // elements itself, and the next get builds a fresh wrapper.
                if ((value == null))
                {
                    LibOppforingField = null;
                }
                else
                {
                    if ((LibOppforingField == null))
                    {
                        // With no wrapper yet, Initialize creates one bound to this element and
                        // fills it from the given list.
                        LibOppforingField = XTypedList<LibOppforing>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("LibOppforing", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                    }
                    else
                    {
                        // With a wrapper already cached, its contents are replaced through
                        // SetList, so references callers hold to the wrapper keep pointing at the
                        // current list.
                        XTypedServices.SetList(LibOppforingField, value);
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("SkrivLibVedUtskrivning", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static SkrivLibVedUtskrivning Load(string xmlFile)
        {
            return XTypedServices.Load<SkrivLibVedUtskrivning>(xmlFile);
        }

        public static SkrivLibVedUtskrivning Load(TextReader xmlFile)
        {
            return XTypedServices.Load<SkrivLibVedUtskrivning>(xmlFile);
        }

        public static SkrivLibVedUtskrivning Parse(string xml)
        {
            return XTypedServices.Parse<SkrivLibVedUtskrivning>(xml);
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // One entry per child name; LibOppforing is registered once even though it can repeat,
            // because the map goes from element name to type, not to a count.
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LoginInfo));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Pasient));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Organisasjon));
            localElementDictionary.Add(XName.Get("LibOppforing", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(LibOppforing));
        }

        /// <summary>
        /// Returns the shared static sequence of LoginInfo, Pasient, Organisasjon and LibOppforing.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed reply element carrying a return code and two message strings; it also implements
    /// IEpjApiSvar.
    /// </summary>
    public class SkrivLibVedUtskrivningSvar : XTypedElement, IXMetaData, IEpjApiSvar
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator SkrivLibVedUtskrivningSvar(XElement xe)
        {
            return XTypedServices.ToXTypedElement<SkrivLibVedUtskrivningSvar>(xe, LinqToXsdTypeManager.Instance);
        }

        static SkrivLibVedUtskrivningSvar()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = // sequence
                new SequenceContentModelEntity(
                    new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                    new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
                ); 
        }

        public SkrivLibVedUtskrivningSvar()
        {
        }
        
        /// <summary>
        /// Unlike the other properties, the getter checks first whether the element exists. If
        /// Returkode is absent it returns null; if the element holds 0 it is parsed as xs:int and
        /// yields 0. A caller can therefore tell a missing code from a zero code.
        /// </summary>
        public Nullable<int> Returkode
        {
            get
            {
                XElement element = GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((element != null))
                {
                    return XTypedServices.ParseValue<int>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
                }
                else
                {
                    return null;
                }

            }
            set
            {
                // The nullable value goes to SetElement with the xs:int datatype.
                SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }
                
        public string Feilmelding
        {
            get
            {
                // Parsed as xs:string, with no existence check, unlike Returkode.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
                
        public string InternFeilmelding
        {
            get
            {
                // Same string handling as Feilmelding, applied to the InternFeilmelding child.
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary { get { return localElementDictionary; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName { get { return XName.Get("SkrivLibVedUtskrivningSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin { get { return SchemaOrigin.Fragment; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager { get { return LinqToXsdTypeManager.Instance; } }

        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static SkrivLibVedUtskrivningSvar Load(string xmlFile)
        {
            return XTypedServices.Load<SkrivLibVedUtskrivningSvar>(xmlFile);
        }

        public static SkrivLibVedUtskrivningSvar Load(TextReader xmlFile)
        {
            return XTypedServices.Load<SkrivLibVedUtskrivningSvar>(xmlFile);
        }

        public static SkrivLibVedUtskrivningSvar Parse(string xml)
        {
            return XTypedServices.Parse<SkrivLibVedUtskrivningSvar>(xml);
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Returkode is registered as typeof(int), not Nullable&lt;int&gt;: the map holds the
        /// element's value type, while the nullable part comes only from the property getter's
        /// check for an absent element.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
