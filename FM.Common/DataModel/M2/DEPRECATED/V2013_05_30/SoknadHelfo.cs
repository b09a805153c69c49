#pragma warning disable 1591

namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    #region Schema Type SoknadHelfo
    
    /// <summary>
    /// There are no comments for SoknadHelfo in the schema.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "5.0.6323.30193")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.SerializableAttribute()]
    public class SoknadHelfo : global::Xml.Schema.Linq.XTypedElement, global::System.Xml.Serialization.IXmlSerializable, IMessage, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Backing list created lazily by Bidiagnose. It is a live view over the Bidiagnose child
        /// elements, not a separate copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV> BidiagnoseField;
        
        /// <summary>
        /// Backing list for Vedlegg, created lazily on first read, the same way as Bidiagnose.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> VedleggField;

        /// <summary>
        /// Explicit conversion wraps an existing XElement as SoknadHelfo through the shared type
        /// manager. Use it when the element comes from elsewhere, instead of Parse or Load.
        /// </summary>
        public static explicit operator SoknadHelfo(global::System.Xml.Linq.XElement xe)
        {
            // The element is handed to the same LinqToXsdTypeManager singleton that TypeManager
            // returns and that the list wrappers use, so the conversion and the rest of this class
            // resolve child types from one place.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SoknadHelfo>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static, so one map is shared by every SoknadHelfo instance. It is filled once by
        /// BuildElementDictionary in the static constructor and then only read, through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;

        /// <summary>
        /// Also static and built once. GetContentModel returns this same object to every caller, so
        /// the child order is fixed for the type rather than for each instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// The dictionary is allocated before BuildElementDictionary adds to it. Swapping the two
        /// lines would throw on the first Add.
        /// </summary>
        static SoknadHelfo()
        {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            // After this call the map holds 19 keys, the same 19 names, one for one, that the
            // sequence below lists.
            BuildElementDictionary();
            // The schema's sequence: SetElement places each child in this order, whatever order
            // the properties are set in.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }

        /// <summary>
        /// Creates an empty application. All children are absent until set, so the reference-typed
        /// getters return null.
        /// </summary>
        public SoknadHelfo() : 
                base()
        {
        }

        
        /// <summary>
        /// KroniskSykdom is the first entry in the sequence, so setting it puts the element ahead
        /// of every other child. For example, if Diagnose is already present, a later set of
        /// KroniskSykdom still lands before Diagnose.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS KroniskSykdom {
            get {
                // BuildElementDictionary registers this name with CS, the same type this cast
                // expects. The registration and the cast must be changed together or reads of this
                // property will fail.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Second in the sequence, so it sits directly after KroniskSykdom when both are present.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS LangvarigBeh {
            get {
                // Cast to CS, matching the CS registration for LangvarigBeh in
                // BuildElementDictionary.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Third in the sequence, after LangvarigBeh and before SamVedtak.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS SamPasient {
            get {
                // Cast to CS, matching the CS registration for SamPasient.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Fourth in the sequence, the last of the four leading CS fields, so it comes directly
        /// before Diagnose.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS SamVedtak {
            get {
                // Cast to CS, matching the CS registration for SamVedtak.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Single main diagnosis. Further diagnoses go in Bidiagnose, which takes any number of
        /// entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CV Diagnose {
            get {
                // Cast to CV, not CS, because Diagnose is registered as CV in
                // BuildElementDictionary.
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                // Diagnose is fifth in the sequence, so it is placed before all Bidiagnose entries
                // whatever order the two are set in.
                base.SetElement(global::System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// The getter never returns null. It creates an empty list bound to this element on first
        /// use, so callers can add to it directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::System.Collections.Generic.IList<global::FM.Common.DataModel.Stds.CV> Bidiagnose {
            get {
                if ((this.BidiagnoseField == null)) {
                    // The wrapper gets this element, the shared type manager and the Bidiagnose
                    // name. Items added through it therefore become Bidiagnose children in the
                    // sixth sequence slot, between Diagnose and Begrunnelse.
                    this.BidiagnoseField = new global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                // Later reads return this cached instance, so two reads of Bidiagnose give the
                // same list object until the setter resets the field.
                return this.BidiagnoseField;
            }
            // Null clears the cached wrapper. A non-null value either builds a new wrapper from
            // the given items or replaces the contents of the existing one through SetList.
            set {
                if ((value == null)) {
                    // Only the cached field is reset here. The next read of Bidiagnose builds a
                    // new wrapper over whatever Bidiagnose elements the tree holds at that moment.
                    this.BidiagnoseField = null;
                }
                else {
                    if ((this.BidiagnoseField == null)) {
                        // First assignment: Initialize builds the wrapper from the items in value
                        // and stores it, so later reads return this wrapper instead of creating
                        // another.
                        this.BidiagnoseField = global::Xml.Schema.Linq.XTypedList<global::FM.Common.DataModel.Stds.CV>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        // A wrapper already exists, so its contents are overwritten from value in
                        // place. Anyone holding the earlier list object sees the new items.
                        global::Xml.Schema.Linq.XTypedServices.SetList<global::FM.Common.DataModel.Stds.CV>(this.BidiagnoseField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public string Begrunnelse {
            get {
                // Read through the built-in xs:string datatype, so the text comes back as written,
                // with no numeric or date conversion.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The same xs:string datatype is passed on write, keeping reads and writes
                // symmetric.
                base.SetElement(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Seventh and eighth slots: Begrunnelse comes first and Merknad directly after it.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public string Merknad {
            get {
                // Same xs:string handling as Begrunnelse; only the element name differs.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Written with the xs:string datatype, like the getter.
                base.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Ninth in the sequence, the first of two CS fields placed after the two free-text
        /// strings.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS BrukUtenforSykehus {
            get {
                // Cast to CS, matching the CS registration for BrukUtenforSykehus.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Tenth in the sequence, directly after BrukUtenforSykehus.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CS Forstegangs {
            get {
                // Cast to CS, matching the CS registration for Forstegangs.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Unlike the other properties, this is a non-nullable bool, so the getter has no null
        /// result to return when the element is absent.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public bool Oppdatert {
            get {
                // Parsed with the XML Schema boolean datatype, whose text forms are true, false, 1
                // and 0. For example, an element holding 1 reads back as true.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(base.GetElement(global::System.Xml.Linq.XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // A bool value can never be null, so this setter has no way to ask SetElement to
                // clear the element; it can only write a value.
                base.SetElement(global::System.Xml.Linq.XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Each entry is one Vedlegg element holding a string. As with Bidiagnose, the getter
        /// lazily creates a live list and never returns null.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::System.Collections.Generic.IList<string> Vedlegg {
            get {
                if ((this.VedleggField == null)) {
                    // The built-in string datatype means each Vedlegg element's text is one list
                    // entry, taken as is. The wrapper's children sit in the twelfth slot, after
                    // Oppdatert.
                    this.VedleggField = new global::Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                // Later reads return this cached instance until the setter clears or replaces it.
                return this.VedleggField;
            }
            // Same rules as Bidiagnose. Null drops the cached wrapper, a first assignment
            // initializes it, and later assignments overwrite its contents.
            set {
                if ((value == null)) {
                    // Resets only the cached field. The next read builds a fresh wrapper over the
                    // Vedlegg elements then in the tree.
                    this.VedleggField = null;
                }
                else {
                    if ((this.VedleggField == null)) {
                        // First assignment: Initialize builds the wrapper from value with the
                        // string datatype and the Vedlegg name, and caches it.
                        this.VedleggField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        // Existing wrapper: its contents are replaced from value in place, so
                        // earlier holders of the list see the change.
                        global::Xml.Schema.Linq.XTypedServices.SetList<string>(this.VedleggField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// SoknadNaringsmiddel, Soknad3a, Soknad3b, Yrkesskade and Instituert are sub-applications.
        /// Each is a separate typed child element, and null means it is absent.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public SoknadNaringsmiddel SoknadNaringsmiddel {
            // Thirteenth in the sequence, the first of the five sub-application children.
            get {
                // Cast to the SoknadNaringsmiddel class registered for this name in
                // BuildElementDictionary.
                return ((SoknadNaringsmiddel)(base.GetElement(global::System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Fourteenth in the sequence, after SoknadNaringsmiddel.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public Soknad3a Soknad3a {
            get {
                // Cast to Soknad3a in this namespace, matching its registration.
                return ((Soknad3a)(base.GetElement(global::System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Fifteenth in the sequence, after Soknad3a.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public Soknad3b Soknad3b {
            get {
                // Cast to Soknad3b, matching its registration.
                return ((Soknad3b)(base.GetElement(global::System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Sixteenth in the sequence, after Soknad3b.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public Yrkesskade Yrkesskade {
            get {
                // Cast to Yrkesskade, matching its registration.
                return ((Yrkesskade)(base.GetElement(global::System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Seventeenth in the sequence, the last sub-application, just before RefHjemmel.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public Instituert Instituert {
            get {
                // Cast to Instituert, matching its registration.
                return ((Instituert)(base.GetElement(global::System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Coded value, typed CV like Diagnose, while the yes/no style fields above use CS.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public global::FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                // Cast to CV, matching the CV registration for RefHjemmel. It is eighteenth in the
                // sequence.
                return ((global::FM.Common.DataModel.Stds.CV)(base.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        /// <summary>
        /// Kept as a plain string, so no date format is checked or parsed here.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public string Institueringstidspunkt {
            // Institueringstidspunkt is the last of the 19 entries in the sequence, so setting it
            // puts the element after every other child present.
            get {
                // Read through xs:string, so any text is returned unchanged, with nothing checked
                // or converted.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(base.GetElement(global::System.Xml.Linq.XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(global::System.Xml.Linq.XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Explicit interface member, so it is reached only through IXMetaData and not through a
        /// SoknadHelfo reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static map itself. A change made through this reference would
                // affect every SoknadHelfo, so callers must treat it as read-only.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The root name that Load and Parse expect, in the same namespace every child name
                // uses.
                return global::System.Xml.Linq.XName.Get("SoknadHelfo", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element origin marks this type as a global element. That is why, unlike a
                // fragment type, it offers Load, Parse and Save of its own.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton used by the explicit conversion and by the Bidiagnose
                // wrapper, so all type lookups for this class share one manager.
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// The three Save overloads differ only in destination: a file path, a TextWriter or an
        /// XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Untyped is the XElement behind this typed view, so what is written is the current
            // tree with every change made through the properties.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(global::System.IO.TextWriter tw)
        {
            // Same as the file overload, but writes to a caller-supplied TextWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            // Same again, but writes to a caller-supplied XmlWriter.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse expect SoknadHelfo as the root element in the namespace given by
        /// SchemaName.
        /// </summary>
        public static global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.SoknadHelfo Load(string xmlFile)
        {
            // Reads the file and returns it typed as SoknadHelfo.
            return global::Xml.Schema.Linq.XTypedServices.Load<SoknadHelfo>(xmlFile);
        }

        public static global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.SoknadHelfo Load(global::System.IO.TextReader xmlFile)
        {
            // Same as the path overload, but reads from a caller-supplied TextReader.
            return global::Xml.Schema.Linq.XTypedServices.Load<SoknadHelfo>(xmlFile);
        }

        public static global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.SoknadHelfo Parse(string xml)
        {
            // Takes the XML text itself, not a path, and returns it typed as SoknadHelfo.
            return global::Xml.Schema.Linq.XTypedServices.Parse<SoknadHelfo>(xml);
        }

        /// <summary>
        ///Creates a new <see cref="SoknadHelfo"/> instance by deep cloning 
        ///from an existing <see cref="SoknadHelfo"/> instance.
        ///</summary>
        ///<returns>A new <see cref="SoknadHelfo"/> instance</returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Deep clone through LINQ to XSD. The copy's element tree is independent of this one.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Every child name uses the same namespace as SchemaName. Bidiagnose and Vedlegg are
        /// registered with their item types, CV and string, even though their properties are lists.
        /// Adding the same name twice throws in the static constructor and makes the type unusable.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // The first four names, KroniskSykdom through SamVedtak, are registered as CS,
            // matching the casts in their getters.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("KroniskSykdom", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LangvarigBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SamPasient", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SamVedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Diagnose is registered as CV, not CS, matching its getter's cast.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            // The item type of the Bidiagnose list, since each Bidiagnose element holds one CV.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bidiagnose", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            // Begrunnelse and Merknad are plain strings, matching the xs:string datatype their
            // properties pass.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukUtenforSykehus", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Forstegangs", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Registered as bool, matching the boolean datatype the Oppdatert property parses
            // with.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Oppdatert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(bool));
            // The item type of the Vedlegg list, since each Vedlegg element holds one string.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Vedlegg", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            // Inside this class the property SoknadNaringsmiddel shares its type's name. Because
            // typeof accepts only a type, this resolves to the class in this namespace, the same
            // target as the fully qualified names on the next lines.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SoknadNaringsmiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(SoknadNaringsmiddel));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Soknad3a", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.Soknad3a));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Soknad3b", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.Soknad3b));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.Yrkesskade));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Instituert", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.M2.DEPRECATED.V2013_05_30.Instituert));
            // RefHjemmel is registered as CV like Diagnose, and Institueringstidspunkt below as
            // string. That is the 19th and last key.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(global::FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Institueringstidspunkt", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
        }
        
        /// <summary>
        /// Explicit interface member returning the shared static sequence, which sets where
        /// SetElement places each child.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    #endregion
    #pragma warning restore 1591
}
