/*
 * Wraps an M95 element in the m95 2021-02-01 namespace as a typed LINQ to XSD object whose
 * properties read and write its child elements. Getters either parse the child through the
 * built-in XSD string or int datatype or cast it to its registered type. Setters pass the value
 * and the same datatype to SetElement. A static constructor fills one shared name-to-type
 * dictionary, and a static sequence content model fixes the child order Fnr, AlleResepter, RefNr,
 * Komprimering. The library reads both through the explicit IXMetaData members. Casting from an
 * XElement uses the type manager from the MsgHead 2006-05-24 namespace.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.M95.V2021_02_01 {
    /// <summary>
    /// Every child name is qualified with the m95 2021-02-01 namespace, so elements with the same
    /// local name in another namespace are not matched by these accessors.
    /// </summary>
    public class M95 : XTypedElement, IXMetaData {
        /// <summary>
        /// Holds the list wrapper built lazily by the RefNr getter; it stays null until the first
        /// read or after RefNr is set to null.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<System.String>  RefNrField;

        /// <summary>
        /// Shared by every M95 instance and filled once by the static constructor; keys are
        /// namespace-qualified child names and values are the CLR types the library converts them
        /// to.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary
         = new System.Collections.Generic.Dictionary<XName, System.Type>();

        /// <summary>
        /// Wraps an existing XElement rather than building a new one, resolving types through the
        /// MsgHead 2006-05-24 type manager that the TypeManager member also returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static explicit operator M95(System.Xml.Linq.XElement xe) {
            return XTypedServices.ToXTypedElement<M95>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once before the type is first used, so the dictionary is complete before any
        /// IXMetaData lookup; a second BuildElementDictionary call would throw on the duplicate
        /// keys passed to Dictionary.Add.
        /// </summary>
        static M95() {
            BuildElementDictionary();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public M95() {
        }

        #region Common Schema Component Accessors
        /// <summary>
        /// Reads the Fnr child as an xs:string value; the setter writes it back with the same
        /// built-in datatype.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.String Fnr {
            get {
                return XTypedServices.ParseValue<global::System.String>(GetElement(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
            }
            set {
            SetElement(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"),
                          (global::System.String)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype));
            }
        }
        /// <summary>
        /// Returns the AlleResepter child cast to CS, the type registered for that name in
        /// BuildElementDictionary; the setter passes the object to SetElement without a datatype.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public FM.Common.DataModel.Stds.CS AlleResepter {
            get {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("AlleResepter", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"));
            }
            set {
            SetElement(XName.Get("AlleResepter", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"),
                          value);
            }
        }
        /// <summary>
        /// Exposes every RefNr child as one editable string list backed by XSimpleList, which is
        /// created on the first read and reused afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Collections.Generic.IList<System.String>  RefNr {
            get {
                if ((RefNrField == null)) {
                    RefNrField = new XSimpleList<System.String> (this, ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype), XName.Get("RefNr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"));
                }
                return RefNrField;
            }
            set {
                // Setting null only drops the cached wrapper; the next read builds a fresh
                // XSimpleList over the same element.
                if ((value == null)) {
                    RefNrField = null;
                }
                else {
                    // With no cached wrapper, Initialize creates one from the given values;
                    // otherwise SetList replaces the contents of the existing wrapper, so earlier
                    // references to the list stay in use.
                    if ((RefNrField == null)) {
                        RefNrField = XSimpleList<System.String> .Initialize(this, ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@String).Datatype), value, XName.Get("RefNr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"));
                    }
                    else {
                        XTypedServices.SetList(RefNrField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Parses the Komprimering child through the xs:int datatype into an Int32; the setter uses
        /// the same datatype.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public System.Int32 Komprimering {
            get {
                return XTypedServices.ParseValue<global::System.Int32>(GetElement(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")), ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@Int).Datatype));
            }
            set {
            SetElement(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"),
                          (global::System.Int32)value,
                          ((System.Xml.Schema.XmlSchemaDatatype)global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.@Int).Datatype));
            }
        }
        #endregion

        /// <summary>
        /// Returns the shared static dictionary, so every instance reports the same four
        /// name-to-type entries.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return localElementDictionary; }
        }

        /// <summary>
        /// Gives the qualified name M95 in the m95 2021-02-01 namespace as this type's schema name.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return XName.Get("M95", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"); }
        }

        /// <summary>
        /// Reports the type as coming from a schema element declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return SchemaOrigin.Element; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance; }
        }

        /// <summary>
        /// Writes the underlying untyped XElement to the file; the other two Save overloads write
        /// the same element to a TextWriter or an XmlWriter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Reads the file and returns its root as an M95; the TextReader overload and Parse do the
        /// same from a reader and from a string.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static M95 Load(string xmlFile) {
            return XTypedServices.Load<M95>(xmlFile);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static M95 Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<M95>(xmlFile);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static M95 Parse(string xml) {
            return XTypedServices.Parse<M95>(xml);
        }

        /// <summary>
        /// Copies this element into a new M95 through the library clone helper.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<M95>(this);
        }

        #region ElementBuilder
        [global::System.Diagnostics.DebuggerNonUserCode()]
        static void BuildElementDictionary() {
            // These four names must match the contentModel entries and the property accessors, or
            // lookups for a child will miss its type.
            localElementDictionary.Add(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"), typeof(global::System.String));
            localElementDictionary.Add(XName.Get("AlleResepter", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("RefNr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"), typeof(global::System.String));
            localElementDictionary.Add(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01"), typeof(global::System.Int32));
        }
        #endregion

        #region ContentModelBuilder
        /// <summary>
        /// Declares the children as one sequence in the order Fnr, AlleResepter, RefNr,
        /// Komprimering, built once and shared by all instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        static Xml.Schema.Linq.ContentModelEntity contentModel
            = new SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
        new NamedContentModelEntity(XName.Get("Fnr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")),
        new NamedContentModelEntity(XName.Get("AlleResepter", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")),
        new NamedContentModelEntity(XName.Get("RefNr", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")),
        new NamedContentModelEntity(XName.Get("Komprimering", @"http://www.ehelse.no/xmlstds/eresept/m95/2021-02-01")),
    });
        /// <summary>
        /// Hands the library the shared static sequence rather than a per-instance copy.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
        #endregion
    }
}
