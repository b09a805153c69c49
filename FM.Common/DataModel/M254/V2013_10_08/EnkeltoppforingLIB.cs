/*
 * Wraps an XML element from the M254 schema namespace as a typed object. Each property reads or
 * writes one named child element, with simple values parsed against an XSD built-in datatype. The
 * static constructor builds two metadata structures once for the whole type: a map from child
 * element names to CLR types, and an ordered sequence content model. Both are exposed through the
 * explicit IXMetaData members. Conversion, Load, Parse, Save and Clone all delegate to
 * FmTypedServices, and typed lookups use the shared LinqToXsdTypeManager singleton.
 */
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M254.V2013_10_08
{
    public class EnkeltoppforingLIB : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<global::FM.Common.DataModel.M254.V2013_10_08.Rolle> RolleField;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        /// <summary>
        /// Turns an untyped XElement into this wrapper through FmTypedServices, using the same type
        /// manager that the TypeManager property and the Rolle list use.
        /// </summary>
        public static explicit operator EnkeltoppforingLIB(System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<EnkeltoppforingLIB>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        static EnkeltoppforingLIB()
        {
            // The dictionary must exist before BuildElementDictionary runs, because calling Add on
            // a null reference would throw NullReferenceException from the static constructor.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow the schema order from Id through ReseptDokLegemiddelB64, so
            // reordering them changes the child order the content model describes.
            contentModel = new
            SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))});
        }
        public EnkeltoppforingLIB()
        : base()
        {
        }
        public string Id
        {
            get
            {
                // The child's text is parsed as xs:string through FmTypedServices.ParseValue.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public global::FM.Common.DataModel.Stds.CS Type
        {
            get
            {
                // Complex child, so no datatype is passed; the element is converted through the CS
                // type's explicit conversion.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                // The typed element is stored as the Type child without a datatype argument,
                // unlike the simple-value setters.
                this.SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        public string ReseptId
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public System.Nullable<System.DateTime> UtlopsdatoResept
        {
            get
            {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                // A missing element returns a null DateTime? before any parsing happens, so an
                // entry with no UtlopsdatoResept child gives HasValue == false.
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                // Parsed against xs:date, whereas SistEndret uses xs:dateTime.
                return new System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        public System.DateTime SistEndret
        {
            get
            {
                // Unlike the nullable date properties, this getter has no absence check and parses
                // against xs:dateTime, so the value can carry a time of day.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(this.GetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        public System.Nullable<System.DateTime> DatoOppstart
        {
            get
            {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                // Same absence rule as UtlopsdatoResept: with no DatoOppstart child, the getter
                // returns null without calling ParseValue.
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return new System.Nullable<System.DateTime>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        public System.Nullable<bool> MedEndring
        {
            get
            {
                System.Xml.Linq.XElement e = this.GetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                if ((e == null))
                {
                    return new System.Nullable<bool>();
                }
                // Parsed against xs:boolean, whose lexical forms are true, false, 1 and 0, so the
                // text "1" gives true.
                return new System.Nullable<bool>(global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<bool>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        public System.Collections.Generic.IList<global::FM.Common.DataModel.M254.V2013_10_08.Rolle> Rolle
        {
            get
            {
                // The wrapper is created on first read and bound to this element and the Rolle
                // name, so later reads return the same list object.
                if ((this.RolleField == null))
                {
                    this.RolleField = new XTypedList<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                }
                return this.RolleField;
            }

            set
            {
                // Assigning null clears only the cached wrapper, and the next read of Rolle builds
                // a new one.
                if ((value == null))
                {
                    this.RolleField = null;
                }
                else
                {
                    if ((this.RolleField == null))
                    {
                        // On the first assignment, the wrapper is built from the supplied items
                        // through XTypedList.Initialize.
                        this.RolleField = XTypedList<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"));
                    }
                    else
                    {
                        // Once a wrapper exists, it is kept and its contents are replaced through
                        // SetList, so references obtained earlier from the getter still point to
                        // the list in use.
                        global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.RolleField, value);
                    }
                }
            }
        }
        public byte[] ReseptDokLegemiddelB64
        {
            get
            {
                // Parsed against xs:base64Binary, so element text such as AQI= becomes the two
                // bytes 1 and 2.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<byte[]>(this.GetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static dictionary itself, so a change made through this
                // property affects every instance.
                return localElementDictionary;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // Qualified name of the schema element that this class represents.
                return System.Xml.Linq.XName.Get("EnkeltoppforingLIB", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08");
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Same singleton passed to the explicit conversion and the Rolle list, so all
                // typed lookups go through one manager.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }


        #region Load and Save Methods
        public void Save(string xmlFile)
        {
            // Saves the underlying untyped XElement, so the output is exactly the element tree the
            // properties have written.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB Load(string xmlFile)
        {
            // Reads a file and returns it wrapped as this type through the generic
            // FmTypedServices.Load.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB Load(System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB Parse(string xml)
        {
            // Same as Load, but takes the XML as a string rather than a file or reader.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB>(xml);
        }
        #endregion

        public override XTypedElement Clone()
        {
            // Cloning is delegated to FmTypedServices, and the result is typed as this class.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB>(this);
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so each name may appear
            // only once; nullable properties are recorded with their underlying DateTime or bool
            // types.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("UtlopsdatoResept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SistEndret", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DatoOppstart", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("MedEndring", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(bool));
            // Rolle is registered with its item type rather than the list type, because each Rolle
            // child is one typed element.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.M254.V2013_10_08.Rolle));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReseptDokLegemiddelB64", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(byte[]));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the one static sequence built in the static constructor, not a new copy per
            // call.
            return contentModel;
        }
    }
}
