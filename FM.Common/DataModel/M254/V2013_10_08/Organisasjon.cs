/*
 * Wraps an M254 organisation element as a typed object with four child elements: HerId, Inst, Dept
 * and InstitusjonsID. HerId and InstitusjonsID are complex children reached through explicit
 * conversions, while Inst and Dept are parsed as xs:string. The static constructor fills a shared
 * name-to-type dictionary and then an ordered sequence content model, which the explicit
 * IXMetaData members return. Conversion, Load, Parse, Save and Clone delegate to FmTypedServices
 * with the shared LinqToXsdTypeManager singleton.
 */
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M254.V2013_10_08
{
    public class Organisasjon : XTypedElement, IXMetaData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        /// <summary>
        /// Converts an untyped XElement into this wrapper through FmTypedServices and the shared
        /// type manager.
        /// </summary>
        public static explicit operator Organisasjon(System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Organisasjon>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        static Organisasjon()
        {
            // The dictionary is created first, because BuildElementDictionary calls Add on it and
            // would fail on a null field.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Order matters here: HerId, Inst, Dept, InstitusjonsID is the child order this
            // content model describes.
            contentModel = new
            SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")),
                new NamedContentModelEntity(
                    System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))});
        }
        public Organisasjon()
        : base()
        {
        }
        public global::FM.Common.DataModel.Felleskomponent.V1.Ident HerId
        {
            get
            {
                // The HerId child is converted through the Ident type's explicit conversion, so no
                // XSD datatype is involved.
                return ((global::FM.Common.DataModel.Felleskomponent.V1.Ident)(this.GetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        public string Inst
        {
            get
            {
                // Inst and Dept both read their text as xs:string, and each setter writes with the
                // same datatype.
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public string Dept
        {
            get
            {
                return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        public global::FM.Common.DataModel.Stds.CV InstitusjonsID
        {
            get
            {
                // The InstitusjonsID child is converted through the CV type's explicit conversion.
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Hands out the static dictionary itself rather than a copy, so it is shared
                // across instances.
                return localElementDictionary;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema name of the organisation element.
                return System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08");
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
                // The same type manager instance used by the explicit conversion operator.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }


        #region Load and Save Methods
        public void Save(string xmlFile)
        {
            // Each Save overload writes the underlying untyped XElement to a different target.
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

        public static global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon Load(string xmlFile)
        {
            // Loads from a file and returns the result typed as Organisasjon.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon Load(System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon Parse(string xml)
        {
            // Parses XML held in a string into the typed wrapper.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon>(xml);
        }
        #endregion

        public override XTypedElement Clone()
        {
            // Cloning is delegated to FmTypedServices, and the clone is returned as Organisasjon.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon>(this);
        }

        private static void BuildElementDictionary()
        {
            // Each name may be added only once, since Dictionary.Add throws ArgumentException on a
            // duplicate key.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("HerId", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.Felleskomponent.V1.Ident));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Inst", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Dept", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("InstitusjonsID", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the single static content model built in the static constructor.
            return contentModel;
        }
    }
}
