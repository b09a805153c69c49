/*
 * Gives typed read and write access to an XML message whose root holds either one StatusSok
 * element or a repeating set of Listeelement children. Each Listeelement child is a sequence of up
 * to eight fields, one of them a repeating Utlevering list. No property stores its value in the
 * object. Getters and setters go through the XTypedElement base (GetElement, SetElement), so the
 * data lives in the wrapped XElement tree. Each class's static constructor fills a name-to-type
 * dictionary and builds a content model. Both reach the shared LinqToXsdTypeManager through
 * IXMetaData, which then maps and orders child elements when loading, parsing, converting or
 * cloning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M96.V2015_05_01
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// Root element type, whose content model is a choice between StatusSok and Listeelement rather
    /// than a sequence of both.
    /// </summary>
    public class M96 : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as M96 through the same type manager instance that the lists
        /// and the IXMetaData.TypeManager property use, so child types resolve the same way
        /// everywhere.
        /// </summary>
        public static explicit operator M96(XElement xe)
        {
            return XTypedServices.ToXTypedElement<M96>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }


        /// <summary>
        /// Cached list wrapper that stays null until the Listeelement property is first read or
        /// assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XTypedList<ListeelementLocalType> ListeelementField;

        public M96() : base()
        {
        }

        /// <summary>
        /// Assigns through the property, so the value goes to SetElement under the StatusSok name.
        /// </summary>
        public M96(CS StatusSok)
        {
            this.StatusSok = StatusSok;
        }

        /// <summary>
        /// Initialize ties the new list to this element and the Listeelement name and fills it from
        /// the given sequence, instead of waiting for the lazy getter.
        /// </summary>
        public M96(IEnumerable<M96.ListeelementLocalType> Listeelement)
        {
            this.ListeelementField = XTypedList<M96.ListeelementLocalType>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, Listeelement, XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
        }

        /// <summary>
        /// Getter casts the child element found under the StatusSok name to CS, and the setter
        /// hands the value to SetElement under the same name.
        /// </summary>
        public CS StatusSok
        {
            get
            {
                return (CS)base.GetElement(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
            }
            set
            {
                base.SetElement(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value);
            }
        }

        /// <summary>
        /// The getter never returns null: on first read it builds an empty list bound to this
        /// element and the Listeelement name, then returns that same cached wrapper on later reads.
        /// </summary>
        public IList<M96.ListeelementLocalType> Listeelement
        {
            get
            {
                if ((this.ListeelementField == null))
                {
                    this.ListeelementField = new XTypedList<M96.ListeelementLocalType>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                }
                return this.ListeelementField;
            }
            set
            {
                // Null clears only the cached wrapper field; the next read of the getter builds a
                // fresh one.
                if ((value == null))
                {
                    this.ListeelementField = null;
                }
                else
                {
                    // A first assignment builds the wrapper from the given items; once a wrapper
                    // exists, the items go to SetList on it instead of replacing the object.
                    if ((this.ListeelementField == null))
                    {
                        this.ListeelementField = XTypedList<M96.ListeelementLocalType>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.ListeelementField, value);
                    }
                }
            }
        }


        /// <summary>
        /// Shared by every M96 instance and filled once, by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Lets the type manager look up the CLR type for each known child name of this element.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return M96.localElementDictionary;
            }
        }

        /// <summary>
        /// Qualified name under which this type is matched to an element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("M96", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element marks this as a top-level element type; the nested Listeelement type
                // reports Fragment instead.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Saves the underlying untyped XElement, not a separate copy of the typed values.
        /// </summary>
        public void Save(String xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads the file and returns its root wrapped as M96.
        /// </summary>
        public static M96 Load(string xmlFile)
        {
            return XTypedServices.Load<M96>(xmlFile);
        }

        public static M96 Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<M96>(xmlFile);
        }

        /// <summary>
        /// Same as Load but takes the XML text itself.
        /// </summary>
        public static M96 Parse(string xml)
        {
            return XTypedServices.Parse<M96>(xml);
        }
        /// <summary>
        /// Returns a new M96 built by the library's clone helper for this type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<M96>(this);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run exactly once; only the static
        /// constructor calls it.
        /// </summary>
        static void BuildElementDictionary()
        {
            M96.localElementDictionary.Add(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(CS));
            M96.localElementDictionary.Add(XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(M96.ListeelementLocalType));
        }

        static M96()
        {
            // The dictionary has to exist before BuildElementDictionary adds to it, or the first
            // Add would dereference null.
            M96.localElementDictionary = new Dictionary<XName, Type>();
            M96.BuildElementDictionary();
            // A choice model: a valid M96 holds one branch, either StatusSok or the Listeelement
            // children.
            M96.contentModel = new ChoiceContentModelEntity(new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("StatusSok", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"))});
        }


        /// <summary>
        /// Static content model shared by all instances and set in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return M96.contentModel;
        }
        /// <summary>
        /// Type for each Listeelement child. Its content model is a fixed-order sequence, and its
        /// metadata is held separately from M96's.
        /// </summary>
        public class ListeelementLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            /// Wraps an XElement as a list entry through the same shared type manager.
            /// </summary>
            public static explicit operator ListeelementLocalType(XElement xe)
            {
                return XTypedServices.ToXTypedElement<ListeelementLocalType>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }


            public ListeelementLocalType() : base()
            {
            }

            /// <summary>
            /// Read and written as xs:string through the built-in schema datatype.
            /// </summary>
            public string ReseptId
            {
                get
                {
                    return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set
                {
                   base.SetElement(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <summary>
            /// Same string handling as ReseptId, under the NavnUtleverer name.
            /// </summary>
            public string NavnUtleverer
            {
                get
                {
                    return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set
                {
                    base.SetElement(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            /// <summary>
            /// Nullable so that a missing element reads as null instead of failing to parse.
            /// </summary>
            public System.DateTime? SendtSLVDato
            {
                get
                {
                    XElement xe = base.GetElement(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                    if ((xe == null))
                    {
                        return null;
                    }
                    // Parsed with the built-in xs:date datatype, so the text must be in XML Schema
                    // date form.
                    return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
                set
                {
                    base.SetElement(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
                }
            }

            /// <summary>
            /// Getter casts the child element under the Status name to CS.
            /// </summary>
            public CS Status
            {
                get
                {
                    return (CS)base.GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                }
                set
                {
                   base.SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value);
                }
            }

            /// <summary>
            /// Same CS cast as Status, under the StatusSoknadSlv name.
            /// </summary>
            public CS StatusSoknadSlv
            {
                get
                {
                    return (CS)base.GetElement(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                }
                set
                {
                    base.SetElement(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value);
                }
            }

            /// <summary>
            /// Three states: the element is absent (null), true or false.
            /// </summary>
            public bool? TilbakekallingStatus
            {
                get
                {
                    XElement xe = base.GetElement(XName.Get("TilbakekallingStatus", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                    if ((xe == null))
                    {
                        return null;
                    }
                    // xs:boolean parsing accepts "true", "false", "1" and "0", so an element with
                    // text 1 reads as true.
                    return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                }
                set
                {
                    base.SetElement(XName.Get("TilbakekallingStatus", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
                }
            }

            /// <summary>
            /// Getter casts the child element under the Arsak name to CV.
            /// </summary>
            public CV Arsak
            {
                get
                {
                    return (CV)base.GetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                }
                set
                {
                    base.SetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value);
                }
            }

            /// <summary>
            /// Cached Utlevering wrapper, null until the Utlevering property is first read or
            /// assigned.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XTypedList<Utlevering> UtleveringField;

            /// <summary>
            /// Same lazy pattern as M96.Listeelement: reading creates an empty list bound to this
            /// element and the Utlevering name, and it never returns null.
            /// </summary>
            public IList<Utlevering> Utlevering
            {
                get
                {
                    if ((this.UtleveringField == null))
                    {
                        this.UtleveringField = new XTypedList<Utlevering>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                    }
                    return this.UtleveringField;
                }
                set
                {
                    // Null clears only the cached field, and a later read rebuilds the wrapper.
                    if ((value == null))
                    {
                        this.UtleveringField = null;
                    }
                    else
                    {
                        // The first assignment builds the wrapper from the given items; later
                        // assignments pass them to SetList on the existing wrapper.
                        if ((this.UtleveringField == null))
                        {
                            this.UtleveringField = XTypedList<Utlevering>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
                        }
                        else
                        {
                            XTypedServices.SetList(this.UtleveringField, value);
                        }
                    }
                }
            }


            /// <summary>
            /// Separate from M96's dictionary, since each class declares its own static field.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static Dictionary<XName, Type> localElementDictionary;

            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return M96.ListeelementLocalType.localElementDictionary;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName
            {
                get
                {
                    // Reports the Listeelement name, the element this nested type is matched
                    // against.
                    return XName.Get("Listeelement", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01");
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    // Fragment marks this as a locally declared element type, not a top-level one.
                    return SchemaOrigin.Fragment;
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    // Same manager instance as the outer class, so nested lookups share one type
                    // registry.
                    return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            /// <summary>
            /// Cloning runs through the library helper typed to the nested class.
            /// </summary>
            public override XTypedElement Clone()
            {
                return XTypedServices.CloneXTypedElement<M96.ListeelementLocalType>(this);
            }

            /// <summary>
            /// Registers all eight child names. SendtSLVDato and TilbakekallingStatus are
            /// registered as non-nullable DateTime and bool, although their properties are
            /// nullable.
            /// </summary>
            static void BuildElementDictionary()
            {
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(string));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(string));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(System.DateTime));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(CS));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(CS));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("TilbakekallingStatus", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(bool));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(CV));
                M96.ListeelementLocalType.localElementDictionary.Add(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(Utlevering));
            }

            static ListeelementLocalType()
            {
                // Created before BuildElementDictionary runs, as in M96's static constructor.
                M96.ListeelementLocalType.localElementDictionary = new Dictionary<XName, Type>();
                M96.ListeelementLocalType.BuildElementDictionary();
                // Sequence order matches the registration order and sets the order in which child
                // elements are expected in each Listeelement.
                M96.ListeelementLocalType.contentModel = new SequenceContentModelEntity(new ContentModelEntity[]
                    {
                        new NamedContentModelEntity(XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("NavnUtleverer", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("SendtSLVDato", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("StatusSoknadSlv", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("TilbakekallingStatus", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                        new NamedContentModelEntity(XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"))});
            }


            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            static ContentModelEntity contentModel;

            /// <summary>
            /// Returns the sequence model built once in the static constructor.
            /// </summary>
            ContentModelEntity IXMetaData.GetContentModel()
            {
                return M96.ListeelementLocalType.contentModel;
            }
        }
    }
}
