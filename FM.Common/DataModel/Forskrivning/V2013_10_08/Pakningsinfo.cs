/*
 * Maps a package-information element in the 2013-10-08 prescription namespace onto typed
 * properties, each reading or writing one child element by qualified name through the LINQ to XSD
 * base class. Simple values go through FmTypedServices.ParseValue with a built-in schema datatype,
 * while CV and PQ children are cast from the typed element the base returns. The repeating
 * Pakningskomponent children are exposed as a list wrapper cached on the instance. The static
 * constructor fills a shared name-to-type table and a sequence content model once per type, and
 * the IXMetaData members hand both to the shared type manager. Load, Parse and Save move the
 * underlying XElement through the same helper class.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    /// <summary>
    /// Each property reads and writes child elements of the wrapped XElement directly; the only
    /// state held per instance is the cached list wrapper for Pakningskomponent.
    /// </summary>
    public class Pakningsinfo : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as this type, resolving through the same type manager that
        /// IXMetaData.TypeManager and the Pakningskomponent list use.
        /// </summary>
        public static explicit operator Pakningsinfo(XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Pakningsinfo>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }



        public Pakningsinfo()
        {
        }

        /// <summary>
        /// Passes the xs:IDREF datatype to ParseValue, unlike Pakningsstr, which passes xs:string,
        /// so the two string properties are converted differently.
        /// </summary>
        public string RefLegemiddelMerkevare
        {
            get
            {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                // The setter passes the same IDREF datatype as the getter, so reads and writes go
                // through one conversion.
                SetElement(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        public string Pakningsstr
        {
            get
            {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// CV children get no datatype: the getter casts whatever GetElement returns, and the
        /// setter hands the object to SetElement under the same name.
        /// </summary>
        public FM.Common.DataModel.Stds.CV EnhetPakning
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV) GetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set
            {
                SetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public FM.Common.DataModel.Stds.CV Pakningstype
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV) GetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set
            {
                SetElement(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Optional int: when no Multippel child exists the getter returns null before ParseValue
        /// is reached; a Multippel of "3" reads back as 3.
        /// </summary>
        public int? Multippel
        {
            get
            {
                if (GetElement(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                // The nullable value is handed to SetElement unchanged, together with the xs:int
                // datatype that the getter also uses.
                SetElement(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public int? Antall
        {
            get
            {
                if (GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// Unlike the nullable properties around it, Mengde has no absence check, so a missing
        /// element goes straight to ParseValue&lt;decimal&gt;; a present value of "10" reads back
        /// as 10m.
        /// </summary>
        public decimal Mengde
        {
            get
            {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }

        /// <summary>
        /// Read like Multippel: an absent element gives null, otherwise the text is parsed with the
        /// xs:int datatype.
        /// </summary>
        public int? Sortering
        {
            get
            {
                if (GetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                SetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        /// <summary>
        /// Same cast pattern as the CV properties, here for a PQ child named DDD.
        /// </summary>
        public FM.Common.DataModel.Stds.PQ DDD
        {
            get
            {
                return (FM.Common.DataModel.Stds.PQ) GetElement(XName.Get("DDD", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set
            {
                SetElement(XName.Get("DDD", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Optional decimal: absent gives null, and "0.5" parsed with the xs:decimal datatype gives
        /// 0.5m.
        /// </summary>
        public decimal? Statistikkfaktor
        {
            get
            {
                if (GetElement(XName.Get("Statistikkfaktor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")) == null) return null;
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<decimal>(GetElement(XName.Get("Statistikkfaktor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                SetElement(XName.Get("Statistikkfaktor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }

        /// <summary>
        /// Cached list wrapper for the repeating Pakningskomponent children; created on the first
        /// get and reset to null by a null set.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Pakningskomponent> PakningskomponentField;

        public IList<Pakningskomponent> Pakningskomponent
        {
            get
            {
                // Builds the list bound to this element, the shared type manager and the child
                // name on first access, so later gets return the same wrapper.
                if ((PakningskomponentField == null))
                {
                    PakningskomponentField = new XTypedList<Pakningskomponent>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PakningskomponentField;
            }
            set
            {
                // Null only drops the cached wrapper field; the next get then builds a fresh
                // wrapper over this element.
                if ((value == null))
                {
                    PakningskomponentField = null;
                }
                else
                {
    				// With no wrapper yet, Initialize builds one from the given items; with an
    				// existing wrapper, value is handed to SetList on it instead of creating a new
    				// one.
    				if ((PakningskomponentField == null))
	    			{
					    PakningskomponentField = XTypedList<Pakningskomponent>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
	    			}
		    		else
			    	{
	        			FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Pakningskomponent>(PakningskomponentField, value);
		    		}
                }
            }
        }

        /// <summary>
        /// Shared by all instances and exposed through IXMetaData.LocalElementsDictionary. Its
        /// field initializer runs before the static constructor body, so the dictionary already
        /// exists when BuildElementDictionary adds to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Returns the one static table, so a change made through this member is seen by every
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name the type manager matches this type against, in the same namespace as
        /// every child name here.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("Pakningsinfo", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"); }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// All Save overloads write Untyped, the XElement this wrapper sits on, so the output holds
        /// every value set through the properties so far.
        /// </summary>
        public void Save(String xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Load and Parse build a new instance through the generic helper with this type as the
        /// target.
        /// </summary>
        public static Pakningsinfo Load(String xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakningsinfo>(xmlFile);
        }

        public static Pakningsinfo Load(TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Pakningsinfo>(xmlFile);
        }

        public static Pakningsinfo Parse(String xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Pakningsinfo>(xml);
        }

        /// <summary>
        /// Delegates to CloneXTypedElement with this instance and returns its result as the base
        /// type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; the static
        /// constructor is its one caller here. Each entry pairs a child name with the CLR type its
        /// property uses, for example Multippel with Int32 and DDD with PQ, so adding a child means
        /// adding an entry here as well as a property.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Int32));
            localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Int32));
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Decimal));
            localElementDictionary.Add(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Int32));
            localElementDictionary.Add(XName.Get("DDD", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("Statistikkfaktor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Decimal));
            localElementDictionary.Add(XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Pakningskomponent));
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Any instance exists only after the static constructor has run, so the field is already
        /// set when this is called.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Runs once per type before first use: fills the dictionary, then builds a sequence
        /// content model naming the eleven children in order from RefLegemiddelMerkevare to
        /// Pakningskomponent. The sequence and the dictionary list the same names, and should stay
        /// in step with each other and with the properties.
        /// </summary>
        static Pakningsinfo()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("RefLegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Pakningstype", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Multippel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("DDD", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Statistikkfaktor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Pakningskomponent", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
        }
    }
}
#pragma warning restore 1591
