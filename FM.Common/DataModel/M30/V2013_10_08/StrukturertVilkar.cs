/*
 * Wraps a schema-typed XML element with one single Type child of type Stds.CV, a repeated string
 * child VerdiTekst, and a repeated VerdiKodet child of type Stds.CV. Type is read and written
 * directly through the LinqToXsd base class, while the two repeated children are exposed as lists
 * that stay bound to the XML tree and are cached in instance fields. Unlike its neighbours, the
 * type builds no sequence content model; GetContentModel returns the library default. Load, Parse,
 * Save and Clone delegate to the shared FmTypedServices helper, and a constructor plus implicit
 * operator convert from the V2011_01_01 StrukturertVilkar type.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using Xml.Schema.Linq;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// There are no comments for StrukturertVilkar in the schema.
    /// </summary>
    public class StrukturertVilkar : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the VerdiTekst children; it stays null until first read or a
        /// non-null assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> VerdiTekstField;
        
        /// <summary>
        /// Cached list wrapper for the VerdiKodet children, created the same way as the VerdiTekst
        /// wrapper.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.Stds.CV> VerdiKodetField;
        
        /// <summary>
        /// Shared name-to-type map that gives each child its .NET type; returned through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        public static explicit operator StrukturertVilkar(XElement xe) {
            // Wraps an existing XElement as StrukturertVilkar, using the MsgHead V2006_05_24 type
            // manager.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<StrukturertVilkar>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static StrukturertVilkar() {
            // Only the dictionary is built here, because this type declares no content model
            // field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }
        
        public StrukturertVilkar() {
        }
        
        /// <summary>
        /// There are no comments for Type element in the schema.
        /// </summary>
        public FM.Common.DataModel.Stds.CV Type {
            get {
                // Fetches the Type child and casts it to Stds.CV; no simple datatype is passed,
                // since the child is a complex typed element.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                // Stores the given object as the Type child without a datatype argument, which
                // matches the typed-element overload of SetElement.
                base.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// There are no comments for VerdiTekst element in the schema.
        /// </summary>
        public System.Collections.Generic.IList<string> VerdiTekst {
            get {
                // XSimpleList treats each VerdiTekst child as one xs:string value. It is built on
                // first read and reused afterwards, so edits to it change the tree.
                if ((this.VerdiTekstField == null)) {
                    this.VerdiTekstField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.VerdiTekstField;
            }
            set {
                // Assigning null only resets the cached wrapper; the next get builds a new one.
                if ((value == null)) {
                    this.VerdiTekstField = null;
                }
                else {
                    if ((this.VerdiTekstField == null)) {
                        // On the first non-null assignment, Initialize builds the wrapper and
                        // seeds it from the given list.
                        this.VerdiTekstField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        // When a wrapper already exists, the helper fills it from the new list and
                        // the cached object is kept.
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.VerdiTekstField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// There are no comments for VerdiKodet element in the schema.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV> VerdiKodet {
            get {
                // Typed counterpart of VerdiTekst: each VerdiKodet child is wrapped as Stds.CV,
                // with the type manager resolving the types.
                if ((this.VerdiKodetField == null)) {
                    this.VerdiKodetField = new XTypedList<FM.Common.DataModel.Stds.CV>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return this.VerdiKodetField;
            }
            set {
                // Follows the same null, first-assignment and reuse rules as the VerdiTekst
                // setter.
                if ((value == null)) {
                    this.VerdiKodetField = null;
                }
                else {
                    if ((this.VerdiKodetField == null)) {
                        this.VerdiKodetField = XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.VerdiKodetField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to XML file
        /// </summary>
        public void Save(string xmlFile) {
            // Saves the underlying XElement as it stands.
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to a TextWriter
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to an XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load an instance of StrukturertVilkar.
        /// </summary>
        /// <param name="xmlFile">
        /// URI reference to XML file  
        /// </param>
        public static StrukturertVilkar Load(string xmlFile) {
            // Loads from a file or URI and types the result as StrukturertVilkar.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<StrukturertVilkar>(xmlFile);
        }
        
        /// <summary>
        /// Load an instance of StrukturertVilkar.
        /// </summary>
        /// <param name="xmlFile">
        /// TextReader with XML  
        /// </param>
        public static StrukturertVilkar Load(System.IO.TextReader xmlFile) {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<StrukturertVilkar>(xmlFile);
        }
        
        /// <summary>
        /// Parse a string as an instance of StrukturertVilkar.
        /// </summary>
        /// <param name="xml">
        /// string with xml
        /// </param>
        public static StrukturertVilkar Parse(string xml) {
            // Parses XML text into a StrukturertVilkar.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<StrukturertVilkar>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the copy typed as XTypedElement, so callers cast it back.
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<StrukturertVilkar>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, which would make the static constructor fail.
        /// Type and VerdiKodet both map to Stds.CV; VerdiTekst maps to string.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("VerdiTekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("VerdiKodet", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the library's default content model, because no sequence is declared for
            // this type.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        /// <summary>
        /// Copies from a V2011_01_01 instance, which must not be null. Each value goes through its
        /// setter, so the two lists are written through the same Initialize or SetList paths as any
        /// other assignment.
        /// </summary>
        public StrukturertVilkar(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar strukturertVilkar)
        {
            Type = strukturertVilkar.Type;
            // If the source list is null, this only resets the cached wrapper.
            VerdiTekst = strukturertVilkar.VerdiTekst;
            VerdiKodet = strukturertVilkar.VerdiKodet;
        }

        public static implicit operator StrukturertVilkar(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar strukturertVilkar)
        {
            // A null source yields null rather than reaching the constructor, which would
            // dereference it.
            return strukturertVilkar == null ? null : new StrukturertVilkar(strukturertVilkar);
        }
    }
}
#pragma warning restore 1591
