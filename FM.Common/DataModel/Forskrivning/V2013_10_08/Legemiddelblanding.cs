/*
 * Wraps one XML element in the eresept forskrivning 2013-10-08 namespace as a typed object. The
 * element holds a name, extra information, an amount, a form and three repeatable kinds of
 * component. The static constructor fills a child-name-to-type map and a sequence content model
 * once for the class, and the IXMetaData members hand both to the LINQ to XSD base class.
 * Properties read and write child elements through GetElement and SetElement, while the list
 * properties lazily create XTypedList wrappers bound to this element. GetInstanceForResept first
 * strips this instance, then returns a clone whose components are rebuilt from it; GetReseptgruppe
 * picks one prescription group across the medicinal components.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
    /// <summary>
    /// Legemiddelblanding
    /// </summary>
    public class Legemiddelblanding : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescribableObject {
        
        /// <summary>
        /// Cached list wrapper for the BestanddelLegemiddel children; null until the property
        /// getter first creates it, and set back to null when null is assigned to the property.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddel> BestanddelLegemiddelField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<BestanddelAnnet> BestanddelAnnetField;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoff> BestanddelVirkestoffField;
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor;
        /// IXMetaData.LocalElementsDictionary exposes it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// The sequence built in the static constructor, returned unchanged by
        /// IXMetaData.GetContentModel for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Explicit conversion from XElement to Legemiddelblanding.
        /// </summary>
        /// <param name="xe">
        /// XElement whose value will be cast.
        /// </param>
        /// <returns>
        /// A strongly-typed Legemiddelblanding object.
        /// </returns>
        public static explicit operator Legemiddelblanding(global::System.Xml.Linq.XElement xe) {
            // Conversion is done by FmTypedServices.ToXTypedElement with the same MsgHead
            // V2006_05_24 type manager that the list properties and IXMetaData.TypeManager use.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Legemiddelblanding>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor for Legemiddelblanding.
        /// </summary>
        static Legemiddelblanding() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Child order in the sequence is Navn, TilbOppl, Mengde, Legemiddelform, then the
            // three component kinds, matching the order in BuildElementDictionary.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        /// <summary>
        /// Default constructor of Legemiddelblanding.
        /// </summary>
        public Legemiddelblanding() {
        }

        /// <summary>
        /// Navn
        /// </summary>
        public string Navn {
            get {
                // Reads the Navn child and parses it as the built-in xs:string datatype through
                // FmTypedServices.ParseValue.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value back as the Navn child, using the same xs:string datatype as
                // the getter.
                this.SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// TilbOppl
        /// </summary>
        public string TilbOppl {
            get {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Mengde
        /// </summary>
        public global::FM.Common.DataModel.Stds.PQ Mengde {
            get {
                // The child element found by GetElement is cast to PQ, so the conversion rules are
                // those of that cast.
                return ((global::FM.Common.DataModel.Stds.PQ)(this.GetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Legemiddelform
        /// </summary>
        public global::FM.Common.DataModel.Stds.CV Legemiddelform {
            get {
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// BestanddelLegemiddel
        /// </summary>
        public global::System.Collections.Generic.IList<BestanddelLegemiddel> BestanddelLegemiddel {
            // The first read creates a wrapper bound to this element and the BestanddelLegemiddel
            // name, so the same list object is returned until the property is set to null.
            get {
                if ((this.BestanddelLegemiddelField == null)) {
                    this.BestanddelLegemiddelField = new global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddel>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.BestanddelLegemiddelField;
            }
            set {
                // Only the cached wrapper is dropped here; no XML child is touched, so the next
                // get builds a new wrapper over whatever BestanddelLegemiddel children the element
                // still has.
                if ((value == null)) {
                    this.BestanddelLegemiddelField = null;
                }
                else {
                    // With no wrapper yet, XTypedList.Initialize builds one from the supplied
                    // items; otherwise the existing wrapper is handed to FmTypedServices.SetList
                    // together with the new items.
                    if ((this.BestanddelLegemiddelField == null)) {
                        this.BestanddelLegemiddelField = global::Xml.Schema.Linq.XTypedList<BestanddelLegemiddel>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<BestanddelLegemiddel>(this.BestanddelLegemiddelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// BestanddelAnnet
        /// </summary>
        public global::System.Collections.Generic.IList<BestanddelAnnet> BestanddelAnnet {
            // Same lazy-wrapper pattern as BestanddelLegemiddel, bound to the BestanddelAnnet
            // name.
            get {
                if ((this.BestanddelAnnetField == null)) {
                    this.BestanddelAnnetField = new global::Xml.Schema.Linq.XTypedList<BestanddelAnnet>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.BestanddelAnnetField;
            }
            set {
                // Clears only the cached wrapper, as in the BestanddelLegemiddel setter.
                if ((value == null)) {
                    this.BestanddelAnnetField = null;
                }
                else {
                    if ((this.BestanddelAnnetField == null)) {
                        this.BestanddelAnnetField = global::Xml.Schema.Linq.XTypedList<BestanddelAnnet>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<BestanddelAnnet>(this.BestanddelAnnetField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// BestanddelVirkestoff
        /// </summary>
        public global::System.Collections.Generic.IList<BestanddelVirkestoff> BestanddelVirkestoff {
            // Same lazy-wrapper pattern, bound to the BestanddelVirkestoff name.
            get {
                if ((this.BestanddelVirkestoffField == null)) {
                    this.BestanddelVirkestoffField = new global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoff>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.BestanddelVirkestoffField;
            }
            set {
                // Clears only the cached wrapper, as in the other list setters.
                if ((value == null)) {
                    this.BestanddelVirkestoffField = null;
                }
                else {
                    if ((this.BestanddelVirkestoffField == null)) {
                        this.BestanddelVirkestoffField = global::Xml.Schema.Linq.XTypedList<BestanddelVirkestoff>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    }
                    else {
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<BestanddelVirkestoff>(this.BestanddelVirkestoffField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the static map, so every instance reports the same seven child names and types.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Reports the element name Legemiddelblanding in the 2013-10-08 forskrivning namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Legemiddelblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same type manager instance is passed to the explicit conversion and to every
                // XTypedList created in this class.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Method to save instance to a file.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file to save to.
        /// </param>
        public void Save(string xmlFile) {
            // All three Save overloads pass the underlying Untyped element, not the typed wrapper,
            // to FmTypedServices.Save.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Method to save instance to a TextWriter.
        /// </summary>
        /// <param name="tw">
        /// The TextWriter to save to.
        /// </param>
        public void Save(global::System.IO.TextWriter tw) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Method to save instance to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">
        /// The XmlWriter instance to save to.
        /// </param>
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Static method to load instance from file.
        /// </summary>
        /// <param name="xmlFile">
        /// The name of the file that contains the serialized document.
        /// </param>
        /// <returns>
        /// Instance of the Legemiddelblanding class.
        /// </returns>
        public static Legemiddelblanding Load(string xmlFile) {
            // Loading, reading from a TextReader and parsing all go through FmTypedServices with
            // this class as the type argument.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelblanding>(xmlFile);
        }

        /// <summary>
        /// Static method to load class instance from a TextReader.
        /// </summary>
        /// <param name="xmlFile">
        /// A TextReader instance that contains the serialized document.
        /// </param>
        /// <returns>
        /// An instance of the Legemiddelblanding class.
        /// </returns>
        public static Legemiddelblanding Load(global::System.IO.TextReader xmlFile) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Legemiddelblanding>(xmlFile);
        }

        /// <summary>
        /// Static method to parse the class from a string.
        /// </summary>
        /// <param name="xml">
        /// Serialize xml document as a string.
        /// </param>
        /// <returns>
        /// An instance of the Legemiddelblanding class.
        /// </returns>
        public static Legemiddelblanding Parse(string xml) {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Legemiddelblanding>(xml);
        }
        
        /// <summary>
        /// Clone method.
        /// </summary>
        /// <returns>
        /// Returns deep copy clone of this Legemiddelblanding object.
        /// </returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // GetInstanceForResept depends on this clone being separate from this instance,
            // because it clears and refills the clone's lists while reading this instance's lists.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Update dictionaries of local elements.
        /// </summary>
        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a repeated key, so each child name may appear only once
            // here; the static constructor calls this method once.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TilbOppl", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelform", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(BestanddelLegemiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(BestanddelAnnet));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(BestanddelVirkestoff));
        }
        
        /// <summary>
        /// Provides content model of this class to base classes.
        /// </summary>
        /// <returns>
        /// Returns ContentModelEntity for this class.
        /// </returns>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static sequence built in the static constructor.
            return contentModel;
        }
        /// <summary>
        /// Kept only on the object; none of the shown accessors, Save calls or the
        /// BuildElementDictionary map include it as a child element.
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Returns the base class's Untyped element under this differently cased name.
        /// </summary>
        public global::System.Xml.Linq.XElement UnTyped => this.Untyped;

        public Legemiddelblanding GetInstanceForResept()
        {
            // Supplies the not-specified unit and form codes used below when Mengde or
            // Legemiddelform is missing.
            var codings = CodingSystemsHelper.GetInstance();

            // Stripping runs on this instance before cloning, so the caller's object is changed
            // too, and the clone starts from the stripped values.
            this.RemoveEmptyElementsAndElementsNotUsedInM1();
            // Clone returns XTypedElement, so the cast is needed to reach the typed properties.
            Legemiddelblanding resepterLegemiddelblanding = (Legemiddelblanding)this.Clone();

            // When Mengde is absent, the clone gets a PQ with V = 0 and U set to the not-specified
            // package size unit code; a present Mengde is assigned as is.
            resepterLegemiddelblanding.Mengde = Mengde ?? new global::FM.Common.DataModel.Stds.PQ {V = (double?) 0, U = codings.PackageSizeUnit.NotSpecified.V};
            // When Legemiddelform is absent, the not-specified form from the coding systems is
            // cast to CV and used in its place.
            resepterLegemiddelblanding.Legemiddelform = Legemiddelform ?? (global::FM.Common.DataModel.Stds.CV) codings.Form.NotSpecified;

            // Each component list of the clone is emptied before the loops below refill it from
            // this instance's lists.
            resepterLegemiddelblanding.BestanddelAnnet.Clear();
            resepterLegemiddelblanding.BestanddelLegemiddel.Clear();
            resepterLegemiddelblanding.BestanddelAnnet.Clear();
            resepterLegemiddelblanding.BestanddelVirkestoff.Clear();

            // Each medicinal component is rebuilt with only its brand, package, substance,
            // dilution and component amount, so any other child it had is left out of the result.
            foreach (var bestanddelLegemiddel in this.BestanddelLegemiddel)
                resepterLegemiddelblanding.BestanddelLegemiddel.Add(new BestanddelLegemiddel()
                {
                    LegemiddelMerkevare = bestanddelLegemiddel.LegemiddelMerkevare,
                    Legemiddelpakning = bestanddelLegemiddel.Legemiddelpakning,
                    LegemiddelVirkestoff = bestanddelLegemiddel.LegemiddelVirkestoff,
                    Utblanding = bestanddelLegemiddel.Utblanding,
                    MengdeBestanddel = bestanddelLegemiddel.MengdeBestanddel
                });

            // Other components keep only their name-form-strength, dilution, component amount and
            // strength.
            foreach (var bestandel in this.BestanddelAnnet)
                resepterLegemiddelblanding.BestanddelAnnet.Add(new BestanddelAnnet()
                {
                    NavnFormStyrke = bestandel.NavnFormStyrke,
                    Utblanding = bestandel.Utblanding,
                    MengdeBestanddel = bestandel.MengdeBestanddel,
                    Styrke = bestandel.Styrke
                });

            // Each active-substance component needs a non-null Virkestoff, because its Id and Navn
            // are read directly; the new Virkestoff carries only those two values.
            foreach (var bestandel in this.BestanddelVirkestoff)
                resepterLegemiddelblanding.BestanddelVirkestoff.Add(new BestanddelVirkestoff()
                {
                    Virkestoff = new Virkestoff() { Id = bestandel.Virkestoff.Id, Navn = bestandel.Virkestoff.Navn},
                    Styrke = bestandel.Styrke,
                    MengdeBestanddel = bestandel.MengdeBestanddel
                });

            // The returned object is the rebuilt clone; this instance remains stripped but
            // otherwise unchanged.
            return resepterLegemiddelblanding;
        }

        /// <summary>
        /// Strips the children of every component first, then Navn and TilbOppl, each through its
        /// own GetStrippedValue call.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // The same stripping is repeated for each BestanddelAnnet, BestanddelLegemiddel and
            // BestanddelVirkestoff item.
            if (this.BestanddelAnnet != null)
                foreach (var bestanddelAnnet in this.BestanddelAnnet)
                    bestanddelAnnet.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (this.BestanddelLegemiddel != null)
                foreach (var bestanddelLegemiddel in this.BestanddelLegemiddel)
                    bestanddelLegemiddel.RemoveEmptyElementsAndElementsNotUsedInM1();

            if (this.BestanddelVirkestoff != null)
                foreach (var bestanddelVirkestoff in this.BestanddelVirkestoff)
                    bestanddelVirkestoff.RemoveEmptyElementsAndElementsNotUsedInM1();

            // Each value is passed through GetStrippedValue and written back through the property
            // setter.
            Navn = this.GetStrippedValue(Navn);
            TilbOppl = this.GetStrippedValue(TilbOppl);
        }

        /// <summary>
        /// Only BestanddelLegemiddel items are examined; BestanddelAnnet and BestanddelVirkestoff
        /// never affect the result.
        /// </summary>
        public CodedString GetReseptgruppe()
        {
            // Stays null when there are no medicinal components or every group checked is null.
            CodedString returnCs = null;

            // Within one component, brand, package and substance groups are folded in that order,
            // each compared with the group kept so far.
            foreach (var bestanddelLegemiddel in this.BestanddelLegemiddel)
            {
                if (bestanddelLegemiddel.LegemiddelMerkevare != null)
                    returnCs = StoreStrongerPrivilegeIfExists(returnCs, bestanddelLegemiddel.LegemiddelMerkevare.Reseptgruppe);

                if (bestanddelLegemiddel.Legemiddelpakning != null)
                    returnCs = StoreStrongerPrivilegeIfExists(returnCs, bestanddelLegemiddel.Legemiddelpakning.Reseptgruppe);

                if (bestanddelLegemiddel.LegemiddelVirkestoff != null)
                    returnCs = StoreStrongerPrivilegeIfExists(returnCs, bestanddelLegemiddel.LegemiddelVirkestoff.Reseptgruppe);
            }

            // The result is the group left after comparing all present brand, package and
            // substance groups across every medicinal component.
            return returnCs;
        }

        /// <summary>
        /// Keeps the group whose V sorts first under string.Compare with the current culture. For
        /// example, current "C" and new "A" give a negative compare, so "A" is returned; current
        /// "A" and new "C" compare above zero, so "A" is kept.
        /// </summary>
        private static CodedString StoreStrongerPrivilegeIfExists(CodedString currentCs, CodedString newCs)
        {
            // With nothing held yet, the new group is taken even when it is null.
            if (currentCs == null)
                return newCs;

            // A null group on a later component keeps the group already held.
            if (newCs == null || string.Compare(newCs.V, currentCs.V) > 0)
                return currentCs;

            // Reached when the new V sorts before or equal to the held one, so on a tie the later
            // group replaces the earlier; a null V sorts before any string and so also replaces.
            return newCs;
        }
    }
}
