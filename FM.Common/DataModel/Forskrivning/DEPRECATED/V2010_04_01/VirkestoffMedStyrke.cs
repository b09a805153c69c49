/*
 * Wraps one XML element that describes a strength entry: an ID-typed Id, an IDREF-typed
 * RefVirkestoff, several PQ and CV children, and an optional double StyrkeOvreVerdi. The wrapper
 * sits on top of the LinqToXsd runtime. The static constructor builds a shared name-to-type
 * dictionary and a nine-entry sequence content model, and the IXMetaData members expose both to
 * the runtime. Simple-typed properties parse or write the child text through a built-in XSD
 * datatype. Complex-typed properties cast the child element to PQ or CV instead. Whole-element
 * loading, parsing, saving and cloning go through XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    public class VirkestoffMedStyrke : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Static and shared across instances; maps each child name to the CLR type the runtime
        /// builds for it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        /// <summary>
        /// Holds the nine child names in schema sequence order; GetContentModel returns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets an existing XElement be treated as this type, built by the runtime with the shared
        /// type manager.
        /// </summary>
        public static explicit operator VirkestoffMedStyrke(XElement xe)
        {
            return XTypedServices.ToXTypedElement<VirkestoffMedStyrke>(xe, LinqToXsdTypeManager.Instance);
        }

        static VirkestoffMedStyrke()
        {
            // Created before BuildElementDictionary is called, because that method adds entries
            // straight into it.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order of these nine names is the schema sequence order, from Id first to
            // AtcKombipreparat last.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[]{
				new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        public VirkestoffMedStyrke()
        { }


        public string Id
        {
            get
            {
                // ID-typed: the value must be unique among ID values in the document, and IDREF
                // values such as those in SortertVirkestoffMedStyrke point at it.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        public PQ Styrke
        {
            get
            {
                // The complex-typed children, Styrke, StyrkeNevner, the two Alternativ ones,
                // Styrkeoperator and AtcKombipreparat, are cast from the child element rather than
                // parsed from text. Their setters pass no datatype.
                return (PQ)this.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public PQ StyrkeNevner
        {
            get
            {
                return (PQ)this.GetElement(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public string RefVirkestoff
        {
            get
            {
                // IDREF-typed: the text must match an ID value elsewhere in the same document.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        public PQ AlternativStyrke
        {
            get
            {
                return (PQ)this.GetElement(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public PQ AlternativStyrkeNevner
        {
            get
            {
                return (PQ)this.GetElement(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public CV Styrkeoperator
        {
            get
            {
                // Cast to CV, like AtcKombipreparat; the dictionary entry for this name must stay
                // typeof(CV) to agree with the cast.
                return (CV)this.GetElement(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        public double? StyrkeOvreVerdi
        {
            get
            {
                // Unlike the other simple properties, this one checks for a missing child before
                // parsing.
                var xe = this.GetElement(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                // An absent StyrkeOvreVerdi child gives null instead of a parse attempt, so
                // callers can tell "not given" apart from 0.
                if (xe == null) return default(double?);
                // Uses the XSD double lexical form: "2.5" gives 2.5, and "2.5E1" gives 25.
                return XTypedServices.ParseValue<double>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
            }
            set
            {
                // Takes the nullable value as it is and writes it with the XSD double datatype.
                this.SetElement(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Double).Datatype);
            }
        }

        public CV AtcKombipreparat
        {
            get
            {
                return (CV)this.GetElement(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                this.SetElement(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        /// <summary>
        /// These explicit IXMetaData members are what the runtime queries for child types, the
        /// element name, the origin and the type manager.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("VirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            // Element origin: this class maps an element declaration, named by SchemaName above.
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        #region Serialization & Deserialization

        /// <summary>
        /// Each Save overload writes Untyped, the underlying XElement, so unsaved property changes
        /// already present in the tree are included.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load takes a file path or a reader, and Parse takes a string; each produces this type
        /// through the runtime.
        /// </summary>
        public static VirkestoffMedStyrke Load(string xmlFile)
        {
            return XTypedServices.Load<VirkestoffMedStyrke>(xmlFile);
        }

        public static VirkestoffMedStyrke Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<VirkestoffMedStyrke>(xmlFile);
        }

        public static VirkestoffMedStyrke Parse(string xml)
        {
            return XTypedServices.Parse<VirkestoffMedStyrke>(xml);
        }

        #endregion

        /// <summary>
        /// Copies through the runtime's cloning helper and returns the result typed as this class.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<VirkestoffMedStyrke>(this);
        }

        /// <summary>
        /// Types here must agree with the getters: Styrke, StyrkeNevner and both Alternativ
        /// children map to PQ, the two CV-cast children to CV, Id and RefVirkestoff to string, and
        /// StyrkeOvreVerdi to double. This runs once from the static constructor, since a duplicate
        /// key makes Add throw.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("StyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
            localElementDictionary.Add(XName.Get("AlternativStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("AlternativStyrkeNevner", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Styrkeoperator", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
            localElementDictionary.Add(XName.Get("StyrkeOvreVerdi", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(double));
            localElementDictionary.Add(XName.Get("AtcKombipreparat", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(CV));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor; every instance gets the
        /// same object.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
