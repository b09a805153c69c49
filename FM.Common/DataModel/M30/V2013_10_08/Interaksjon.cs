/*
 * Represents an element in the m30 2013-10-08 namespace as a typed object with seven single child
 * values and three repeating children: Visningsregel, Referanse and Substansgruppe. Single values
 * are read and written by qualified name on each access. Each repeating child is served through an
 * XTypedList that is created lazily, kept in a private field and bound to this element, the child
 * name and the shared type manager. The static constructor builds the name-to-type dictionary and
 * the content model that IXMetaData exposes. A constructor and an implicit cast convert the
 * DEPRECATED V2011_01_01 type, turning each list item into this version's Referanse or
 * Substansgruppe.
 */
using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08
{
    using VALMEBEX = global::FM;
    public class Interaksjon : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Cached list for the Visningsregel children. It is null until the getter first runs, and
        /// again after the setter receives null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.Stds.CV> VisningsregelField;

        /// <summary>
        /// Cached list for the Referanse children, with the same lazy lifecycle as
        /// VisningsregelField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Referanse> ReferanseField;

        /// <summary>
        /// Cached list for the Substansgruppe children, with the same lazy lifecycle as
        /// VisningsregelField.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<Substansgruppe> SubstansgruppeField;
        
        /// <summary>
        /// Maps each of the ten child element names to its CLR type. For the repeating children the
        /// entry holds the item type, not a list type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Ten-entry sequence content model, shared by all instances and returned by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type, using the same type manager instance that the
        /// lists and TypeManager use.
        /// </summary>
        public static explicit operator Interaksjon(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Interaksjon>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Interaksjon()
        {
            // The dictionary must be created before BuildElementDictionary runs, because that
            // method calls Add on it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            global::FM.Common.DataModel.M30.V2013_10_08.Interaksjon.BuildElementDictionary();
            // The three repeating children come last in the sequence, after the seven single
            // values, in the same order as the properties.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity
                (new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Creates an instance with no child elements. The lists stay unallocated until their
        /// getters are first read.
        /// </summary>
        public Interaksjon()
        {
        }

        public string Id
        {
            get
            {
                // Id is read and written with the built-in XSD ID datatype, so the getter and
                // setter agree on its form.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Relevans
        {
            get
            {
                // Relevans is a complex child, so the element is converted with the explicit cast
                // to CS instead of being parsed. The setter passes no datatype.
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public string Situasjonskriterium
        {
            get
            {
                // Situasjonskriterium, KliniskKonsekvens, Interaksjonsmekanisme and Handtering
                // share one pattern: the getter parses with the XSD string datatype and the setter
                // writes with it.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string KliniskKonsekvens
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Interaksjonsmekanisme
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public global::FM.Common.DataModel.Stds.CS Kildegrunnlag
        {
            get
            {
                // Kildegrunnlag is handled like Relevans: it is cast to CS on read and set without
                // a datatype.
                return ((global::FM.Common.DataModel.Stds.CS)(GetElement(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public string Handtering
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public global::System.Collections.Generic.IList<VALMEBEX.Common.DataModel.Stds.CV> Visningsregel
        {
            get
            {
                // The list is created on first read, so the getter never returns null. The list is
                // tied to this element and to the Visningsregel name.
                if ((this.VisningsregelField == null))
                {
                    this.VisningsregelField = new global::Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.Stds.CV>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.VisningsregelField;
            }
            set
            {
                // A null assignment only clears the cached field, so the next read builds a new
                // list.
                if ((value == null))
                {
                    this.VisningsregelField = null;
                }
                else if ((this.VisningsregelField == null))
                {
                    // With no cached list, Initialize creates one bound to this element from the
                    // supplied items.
                    this.VisningsregelField = global::Xml.Schema.Linq.XTypedList<VALMEBEX.Common.DataModel.Stds.CV>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                else
                {
                    // With a list already cached, the existing object is kept and SetList is given
                    // it together with the new items.
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<VALMEBEX.Common.DataModel.Stds.CV>(VisningsregelField, value);
                }
            }
        }

        public global::System.Collections.Generic.IList<Referanse> Referanse
        {
            get
            {
                // Referanse uses the same lazy getter as Visningsregel: it creates the list on
                // first read and reuses it afterwards.
                if ((this.ReferanseField == null))
                {
                    this.ReferanseField = new global::Xml.Schema.Linq.XTypedList<Referanse>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.ReferanseField;
            }
            set
            {
                // The setter has the same three cases as Visningsregel: null clears the cache, no
                // cache calls Initialize, and an existing cache goes through SetList.
                if ((value == null))
                {
                    this.ReferanseField = null;
                }
                else if ((this.ReferanseField == null))
                {
                    this.ReferanseField = global::Xml.Schema.Linq.XTypedList<Referanse>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Referanse>(ReferanseField, value);
                }
            }
        }

        public global::System.Collections.Generic.IList<Substansgruppe> Substansgruppe
        {
            get
            {
                if ((this.SubstansgruppeField == null))
                {
                    // Substansgruppe follows the same lazy creation, bound to the Substansgruppe
                    // child name.
                    this.SubstansgruppeField = new global::Xml.Schema.Linq.XTypedList<Substansgruppe>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.SubstansgruppeField;
            }
            set
            {
                // The setter has the same three cases as the other two lists.
                if ((value == null))
                {
                    this.SubstansgruppeField = null;
                }
                else if ((this.SubstansgruppeField == null))
                {
                    this.SubstansgruppeField = global::Xml.Schema.Linq.XTypedList<Substansgruppe>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                else
                {
                    VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Substansgruppe>(SubstansgruppeField, value);
                }
            }
        }
        
        /// <summary>
        /// Gives the LinqToXsd base access to the shared static dictionary through the interface.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified name of the element this class represents, in the same namespace as
                // its ten children.
                return global::System.Xml.Linq.XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports that the type comes from an element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager instance as the explicit cast and the three list constructors
                // use.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes the underlying untyped XElement through FmTypedServices, to a
        /// file path, a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }

		public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
		
		/// <summary>
		/// Load and Parse build a new Interaksjon from a file path, a TextReader or an XML string
		/// through FmTypedServices.
		/// </summary>
		public static global::FM.Common.DataModel.M30.V2013_10_08.Interaksjon Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Interaksjon>(xmlFile);
        }

        public static global::FM.Common.DataModel.M30.V2013_10_08.Interaksjon Load(global::System.IO.TextReader xmlFile)
        {
           return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Interaksjon>(xmlFile);
        }

        
        public static global::FM.Common.DataModel.M30.V2013_10_08.Interaksjon Parse(string xml)
        {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Interaksjon>(xml);
        }
		        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Passes this instance, with Interaksjon as the type argument, to FmTypedServices to
            // produce the copy.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Interaksjon>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Keys must match the content model names. Dictionary.Add throws on a duplicate key,
            // so each of the ten names may appear only once.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Relevans", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Situasjonskriterium", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KliniskKonsekvens", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Interaksjonsmekanisme", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kildegrunnlag", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Handtering", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            // Visningsregel maps to the item type CV, even though the property exposes a list of
            // them.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Referanse", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Referanse));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Substansgruppe", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.M30.V2013_10_08.Substansgruppe));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Copies the deprecated V2011_01_01 object into this version through the setters, so each
        /// value is written as a child element in the 2013-10-08 namespace. A null argument throws
        /// on its first read; the implicit cast below handles null first.
        /// </summary>
        public Interaksjon(global::FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon interaksjon)
        {
            Id = interaksjon.Id;
            Relevans = interaksjon.Relevans;
            Situasjonskriterium = interaksjon.Situasjonskriterium;
            KliniskKonsekvens = interaksjon.KliniskKonsekvens;
            Interaksjonsmekanisme = interaksjon.Interaksjonsmekanisme;
            Kildegrunnlag = interaksjon.Kildegrunnlag;
            Handtering = interaksjon.Handtering;
            // Visningsregel is assigned without conversion, so this property's setter receives the
            // deprecated object's list directly.
            Visningsregel = interaksjon.Visningsregel;

            // Each old Referanse item goes through this version's converting constructor. ToList
            // gives the setter a concrete list, which it passes to Initialize because the cache is
            // still empty on a new instance.
            this.Referanse = interaksjon.Referanse.Select(x => new Referanse(x)).ToList();

            // Substansgruppe items are converted the same way, one new object per old item, so the
            // two lists keep the same count and order.
            this.Substansgruppe = interaksjon.Substansgruppe.Select(x => new Substansgruppe(x)).ToList();
        }

        public static implicit operator Interaksjon(global::FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon interaksjon)
        {
            // Maps null to null, so converting a missing deprecated object never reaches the
            // copying constructor, which dereferences its argument and each of its lists.
            if (ReferenceEquals(interaksjon, null))
            {
                return null;
            }
            return new Interaksjon(interaksjon);
        }
    }
}
