/*
 * Typed wrappers for two XML elements, Dept and Inst, that let callers read and write their
 * children through properties instead of raw XElement navigation. Each single-valued property maps
 * to one named child in a shared schema namespace through the LinqToXsd base class calls
 * GetElement and SetElement. Each repeating child is exposed as an XTypedList that is created on
 * first use and bound to the wrapper. Per class, a static constructor fills a name-to-type
 * dictionary and a sequence content model once, and the explicit IXMetaData members hand these,
 * the element name and the shared type manager to the library. Inst nests Dept through its Dept
 * list, and both classes route loading, parsing, saving and cloning through FmTypedServices.
 */
namespace FM.Common.DataModel.AppRec.V2004_11_20
{
    

    /// <summary>
    /// Wraps a Dept element whose children, in schema order, are Type, Name, Id, TypeId and any
    /// number of AdditionalId entries.
    /// </summary>
    public class Dept : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<AdditionalId> AdditionalIdField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Turns an existing XElement into a Dept by passing it to FmTypedServices with the shared
        /// type manager, so the result is tied to that element rather than built from scratch.
        /// </summary>
        public static explicit operator Dept(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Dept>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Dept()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it; reversing the two lines would dereference null.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the schema's child order: Type, Name, Id, TypeId, AdditionalId.
            // Inserting or reordering names here changes the order the library is told to expect.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"))});
        }

        public Dept()
        {
        }

        /// <summary>
        /// Coded value held in the Type child, typed as CS.
        /// </summary>
        public CS Type
        {
            get
            {
                // The raw child element returned by GetElement is converted to CS by the explicit
                // cast. Whatever that conversion does with an absent child decides what callers
                // see.
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }

        public string Name
        {
            get
            {
                // Reads the Name child and parses its text with the built-in xs:string datatype,
                // so the value comes back as stored text rather than as a wrapper object.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Passes the same xs:string datatype the getter uses, so a value written here
                // reads back unchanged through ParseValue.
                base.SetElement(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Id
        {
            get
            {
                // Same read path as Name, applied to the Id child.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public CS TypeId
        {
            get
            {
                // Same cast-based read as Type, applied to the TypeId child.
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }

        /// <summary>
        /// Live list of AdditionalId children. Adding or removing items goes through XTypedList,
        /// which was created with this wrapper as its owner.
        /// </summary>
        public System.Collections.Generic.IList<AdditionalId> AdditionalId
        {
            get
            {
                // Lazy creation: the first get builds the list over the AdditionalId children, and
                // later gets return the same instance until the setter clears it.
                if ((this.AdditionalIdField == null))
                {
                    this.AdditionalIdField = new Xml.Schema.Linq.XTypedList<AdditionalId>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.AdditionalIdField;
            }
            set
            {
                // A null assignment only drops the cached wrapper. The next get then builds a
                // fresh XTypedList over this element.
                if ((value == null))
                {
                    this.AdditionalIdField = null;
                }
                else
                {
                    // With no cached list yet, Initialize builds one from the assigned items.
                    if ((this.AdditionalIdField == null))
                    {
                        this.AdditionalIdField = Xml.Schema.Linq.XTypedList<AdditionalId>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else
                    {
                        // With a cached list already present, the items are handed to
                        // FmTypedServices.SetList so the existing list instance stays in use.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<AdditionalId>(this.AdditionalIdField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the library the static name-to-type map so that it can pick the wrapper type for
        /// each child element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified name of the element this class wraps; it must match the name the
                // static content model and the type manager expect for Dept.
                return System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Marks the class as wrapping a schema element declaration, not a named type.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Every Dept uses the same type manager instance that the conversion operator and
                // the list properties pass in.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Saves the underlying untyped XElement, so the output holds whatever XML this wrapper
            // currently holds.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Same as the file overload, writing to a TextWriter the caller supplies.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            // Same as the file overload, writing to an XmlWriter the caller supplies.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Dept Load(string xmlFile)
        {
            // Reads the file and returns it wrapped as Dept through the generic loader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Dept>(xmlFile);
        }

        public static Dept Load(System.IO.TextReader xmlFile)
        {
            // TextReader variant of Load; the reader comes from the caller.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Dept>(xmlFile);
        }

        public static Dept Parse(string xml)
        {
            // Parses XML text held in a string, not a file path, into a Dept.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Dept>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Uses the generic clone helper typed to Dept, so the copy comes back as a Dept behind
            // the base return type.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Dept>(this);
        }

        /// <summary>
        /// Each Add throws if a name is already present, so every child name may appear only once.
        /// Keep this list in step with the content model and the property types.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(AdditionalId));
        }

        /// <summary>
        /// Returns the model built in the static constructor; no new one is made per call.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
    

    /// <summary>
    /// Wraps an Inst element: Name, Id and TypeId, then repeating Dept, AdditionalId and HCPerson
    /// children, in that schema order.
    /// </summary>
    public class Inst : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Dept> DeptField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<AdditionalId> AdditionalIdField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<HCPerson> HCPersonField;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        /// <summary>
        /// Converts an XElement to Inst the same way Dept's operator does, using the shared type
        /// manager.
        /// </summary>
        public static explicit operator Inst(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Inst>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Inst()
        {
            // Created before BuildElementDictionary fills it; the same ordering rule holds as in
            // Dept.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Six names in schema order. Dept appears here as a child entry, which is how a
            // department sits inside an institution.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"))});
        }

        /// <summary>
        /// Parameterless constructor; all state lives in the underlying element and in the lazily
        /// created list fields.
        /// </summary>
        public Inst()
        {
        }

        public string Name
        {
            get
            {
                // Parses the Name child as xs:string.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes Name with the matching xs:string datatype so reads and writes agree.
                base.SetElement(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string Id
        {
            get
            {
                // Same xs:string read path as Name, for the Id child.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(base.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes Id with the matching xs:string datatype.
                base.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public CS TypeId
        {
            get
            {
                // The TypeId child is converted to CS by the explicit cast on the result of
                // GetElement.
                return ((CS)(base.GetElement(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"))));
            }
            set
            {
                base.SetElement(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), value);
            }
        }

        /// <summary>
        /// Each item in the list is a full Dept wrapper, so its own properties can be edited in
        /// place. For example, Inst.Dept[0].Name reads the first nested department's Name.
        /// </summary>
        public System.Collections.Generic.IList<Dept> Dept
        {
            get
            {
                // Built on first access and then reused, so two reads return the same list
                // instance.
                if ((this.DeptField == null))
                {
                    this.DeptField = new Xml.Schema.Linq.XTypedList<Dept>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.DeptField;
            }
            set
            {
                if ((value == null))
                {
                    // Clears only the cached list; a later get rebuilds it over this element.
                    this.DeptField = null;
                }
                else
                {
                    if ((this.DeptField == null))
                    {
                        // Builds the initial list from the assigned items when no cached list
                        // exists yet.
                        this.DeptField = Xml.Schema.Linq.XTypedList<Dept>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else
                    {
                        // Reuses the cached list and lets SetList apply the new items to it.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Dept>(this.DeptField, value);
                    }
                }
            }
        }

        public System.Collections.Generic.IList<AdditionalId> AdditionalId
        {
            get
            {
                // Same lazy creation as Dept's AdditionalId list, bound to this Inst element.
                if ((this.AdditionalIdField == null))
                {
                    this.AdditionalIdField = new Xml.Schema.Linq.XTypedList<AdditionalId>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.AdditionalIdField;
            }
            set
            {
                if ((value == null))
                {
                    // A null assignment forgets the cached wrapper only.
                    this.AdditionalIdField = null;
                }
                else
                {
                    if ((this.AdditionalIdField == null))
                    {
                        // First assignment: Initialize creates the list from the given items.
                        this.AdditionalIdField = Xml.Schema.Linq.XTypedList<AdditionalId>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else
                    {
                        // Later assignments go through SetList into the existing list.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<AdditionalId>(this.AdditionalIdField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Repeating HCPerson children, typed through the dictionary entry that maps HCPerson to
        /// its wrapper class.
        /// </summary>
        public System.Collections.Generic.IList<HCPerson> HCPerson
        {
            get
            {
                if ((this.HCPersonField == null))
                {
                    // Lazy creation over the HCPerson children, owned by this Inst.
                    this.HCPersonField = new Xml.Schema.Linq.XTypedList<HCPerson>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                }
                return this.HCPersonField;
            }
            set
            {
                if ((value == null))
                {
                    // Drops the cached wrapper; the next get rebuilds it.
                    this.HCPersonField = null;
                }
                else
                {
                    if ((this.HCPersonField == null))
                    {
                        // Initialize builds the first HCPerson list from the assigned items.
                        this.HCPersonField = Xml.Schema.Linq.XTypedList<HCPerson>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"));
                    }
                    else
                    {
                        // Existing list is kept and filled through SetList.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<HCPerson>(this.HCPersonField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Gives the library Inst's own name-to-type map, including the Dept and HCPerson entries.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Element name reported for Inst; the Dept list uses a child name of the same
                // form.
                return System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/apprec/2004-11-21");
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Inst also wraps an element declaration.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager as Dept, so nested wrappers and this one resolve types through
                // one instance.
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Writes the underlying XElement, nested Dept and HCPerson children included.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            // TextWriter overload of Save; the writer belongs to the caller.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            // XmlWriter overload of Save; the writer belongs to the caller.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Inst Load(string xmlFile)
        {
            // Loads a file as an Inst through the generic loader.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Inst>(xmlFile);
        }

        public static Inst Load(System.IO.TextReader xmlFile)
        {
            // Loads from a TextReader the caller supplies.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<Inst>(xmlFile);
        }

        public static Inst Parse(string xml)
        {
            // Parses an XML string, not a path, into an Inst.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<Inst>(xml);
        }

        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Clones through the generic helper typed to Inst.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Inst>(this);
        }

        private static void BuildElementDictionary()
        {
            // Duplicate names would make Add throw, which would stop the static constructor. Every
            // name listed here must also appear in the content model.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TypeId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(CS));
            // Maps the nested Dept element to the Dept wrapper, which links the two classes during
            // typed access.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(Dept));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AdditionalId", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(AdditionalId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HCPerson", "http://www.kith.no/xmlstds/apprec/2004-11-21"), typeof(HCPerson));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            // Returns the cached six-entry sequence model.
            return contentModel;
        }
    }
}
