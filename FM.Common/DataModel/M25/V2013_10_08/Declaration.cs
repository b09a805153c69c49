/*
 * Typed LINQ to XSD wrappers for two elements of the m25 2013-10-08 namespace: a stop record
 * (Seponering) and a question (Sporsmal) with a nested answer type. Each class's static
 * constructor fills a shared name-to-type dictionary and a sequence content model, which the
 * IXMetaData members expose to the base XTypedElement. The properties read and write child
 * elements through GetElement and SetElement, and simple values pass through built-in XSD
 * datatypes. Implicit operators build these types from the M251 and M252 variants by copying field
 * by field, and Sporsmal also records which message type it came from.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.Framework;

namespace FM.Common.DataModel.M25.V2013_10_08
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// Typed view over a stop element with three children in a fixed order: a time, a coded reason
    /// and a free-text note. The data lives in the underlying XElement, not in fields.
    /// </summary>
    public class Seponering : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by every instance and filled once by the static constructor. It maps each child
        /// element name to the CLR type its property returns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement rather than building a new one. The type manager comes from
        /// the MsgHead V2006_05_24 namespace, the same one IXMetaData.TypeManager returns below.
        /// </summary>
        public static explicit operator Seponering(XElement xe) => FmTypedServices.ToXTypedElement<Seponering>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);

        /// <summary>
        /// The dictionary must be filled before any instance is used, so it is built here, once per
        /// AppDomain, ahead of the content model.
        /// </summary>
        static Seponering()
        {
            BuildElementDictionary();
            // The sequence gives the children in schema order: Tidspunkt, Arsak, Merknad. The
            // names must match the ones in the properties and in BuildElementDictionary, because
            // all three look children up by the same XName.
            contentModel = new SequenceContentModelEntity
                        (
                            new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))
                        );
        }

        public Seponering() { }

        /// <summary>
        /// The getter parses the child's text with the XSD dateTime datatype, and the setter writes
        /// it back with the same datatype, so a value makes the round trip in one format.
        /// </summary>
        public DateTime Tidspunkt
        {
            get
            {
                return FmTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), 
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Complex child, so no datatype is passed. The getter casts the child element to Stds.CS,
        /// and the setter attaches the given object as the Arsak child.
        /// </summary>
        public Stds.CS Arsak
        {
            get
            {
                return ((Stds.CS)(GetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
            }
            set
            {
                SetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }


        /// <summary>
        /// Plain text child, parsed and written with the XSD string datatype.
        /// </summary>
        public string Merknad
        {
            get
            {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The base class reads these explicit IXMetaData members to resolve child types, the root
        /// name and the content model. They are hidden from the debugger to keep the property view
        /// short.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary => localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName => XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin => SchemaOrigin.Element;

        /// <summary>
        /// This must name the same type manager as the explicit XElement operator, or the wrapping
        /// and the metadata would resolve types against different registries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager => MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;

        /// <summary>
        /// Each Save overload writes the untyped XElement under this wrapper, so whatever children
        /// have been set are what gets written.
        /// </summary>
        public void Save(string xmlFile) => FmTypedServices.Save(xmlFile, Untyped);
        public void Save(TextWriter tw) => FmTypedServices.Save(tw, Untyped);
        public void Save(XmlWriter xmlWriter) => FmTypedServices.Save(xmlWriter, Untyped);
        /// <summary>
        /// Load and Parse return a new wrapper built by FmTypedServices from a file, a reader or an
        /// XML string.
        /// </summary>
        public static Seponering Load(string xmlFile) => FmTypedServices.Load<Seponering>(xmlFile);
        public static Seponering Load(TextReader xmlFile) => FmTypedServices.Load<Seponering>(xmlFile);
        public static Seponering Parse(string xml) => FmTypedServices.Parse<Seponering>(xml);
        /// <summary>
        /// Returns a Seponering typed as the base XTypedElement, so callers must cast it back to
        /// use the typed properties.
        /// </summary>
        public override XTypedElement Clone() => FmTypedServices.CloneXTypedElement<Seponering>(this);

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once; the static
        /// constructor guarantees that.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(String));
        }

        ContentModelEntity IXMetaData.GetContentModel() => contentModel;

        /// <summary>
        /// A null source gives null instead of throwing. Otherwise each value goes through the
        /// setters above, so the new element gets fresh children in content-model order.
        /// </summary>
        public static implicit operator Seponering(M251.V2013_10_08.Seponering seponering)
        {
            if (seponering == null)
            {
                return null;
            }

            return new Seponering()
            {
                Tidspunkt = seponering.Tidspunkt,
                Arsak = seponering.Arsak,
                Merknad = seponering.Merknad
            };
        }

        /// <summary>
        /// A minimum-value time counts as not stopped. The comparison is strict: with Tidspunkt at
        /// 10:00, a clock reading 10:00 gives false and a reading of 10:01 gives true. The clock is
        /// injected so tests can pin the current time.
        /// </summary>
        public bool IsStopped(IClock clock)
        {
            return Tidspunkt != DateTime.MinValue && Tidspunkt < clock.Now;
        }
    }
}
namespace FM.Common.DataModel.M25.V2013_10_08
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// Typed view over a question element: a code, a note, a time, the asker, the receiver and an
    /// optional answer. SourceInfo is a plain CLR property and is never part of the XML.
    /// </summary>
    public class Sporsmal : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Sporsmal(XElement xe) => FmTypedServices.ToXTypedElement<Sporsmal>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);

        static Sporsmal()
        {
            BuildElementDictionary();
            // Six children in schema order. The names must match the properties and
            // BuildElementDictionary exactly, since all three look children up by the same XName.
            contentModel = new SequenceContentModelEntity
                        (
                            new NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                            new NamedContentModelEntity(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))
                        );
        }

        public Sporsmal() { }

        /// <summary>
        /// Coded child. The getter casts the child element to Stds.CV, and the setter attaches the
        /// given object as the Kode child.
        /// </summary>
        public Stds.CV Kode
        {
            get
            {
                return ((Stds.CV)(GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
            }
            set
            {
                SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }

        public string Merknad
        {
            get
            {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public DateTime Tidspunkt
        {
            get
            {
                return FmTypedServices.ParseValue<DateTime>(GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")), 
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        public string Stiller
        {
            get
            {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string Mottaker
        {
            get
            {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The answer is held as the nested SvarLocalType. The getter casts the Svar child to it,
        /// and the setter attaches the object as the Svar child.
        /// </summary>
        public Sporsmal.SvarLocalType Svar
        {
            get
            {
                return ((SvarLocalType)(GetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
            }
            set
            {
                SetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary => localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName => XName.Get("Sporsmal", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin => SchemaOrigin.Element;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager => MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;

        public void Save(string xmlFile) => FmTypedServices.Save(xmlFile, Untyped);
        public void Save(TextWriter tw) => FmTypedServices.Save(tw, Untyped);
        public void Save(XmlWriter xmlWriter) => FmTypedServices.Save(xmlWriter, Untyped);
        public static Sporsmal Load(string xmlFile) => FmTypedServices.Load<Sporsmal>(xmlFile);
        public static Sporsmal Load(TextReader xmlFile) => FmTypedServices.Load<Sporsmal>(xmlFile);
        public static Sporsmal Parse(string xml) => FmTypedServices.Parse<Sporsmal>(xml);
        public override XTypedElement Clone() => FmTypedServices.CloneXTypedElement<Sporsmal>(this);

        /// <summary>
        /// Runs once from the static constructor, so the dictionary lists each of the six children
        /// exactly once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Stds.CV));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(DateTime));
            localElementDictionary.Add(XName.Get("Stiller", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Mottaker", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(String));
            localElementDictionary.Add(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Sporsmal.SvarLocalType));
        }

        ContentModelEntity IXMetaData.GetContentModel() => contentModel;

        /// <summary>
        /// Tells which message type the question came from. The public constructor leaves it null;
        /// only the conversion operators below set it.
        /// </summary>
        public CodedString SourceInfo { get; private set; }

        /// <summary>
        /// Answer type local to Sporsmal, holding a code and a note in that order. It has its own
        /// static dictionary and content model, separate from the outer class's.
        /// </summary>
        public class SvarLocalType : XTypedElement, IXMetaData
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;

            public static explicit operator SvarLocalType(XElement xe) => FmTypedServices.ToXTypedElement<SvarLocalType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);

            static SvarLocalType()
            {
                BuildElementDictionary();
                contentModel = new SequenceContentModelEntity
                            (
                                new NamedContentModelEntity(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                                new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))
                            );
            }

            public SvarLocalType() { }

            public Stds.CV Kode
            {
                get
                {
                    return ((Stds.CV)(GetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"))));
                }
                set
                {
                    SetElement(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value);
                }
            }

            public string Merknad
            {
                get
                {
                    return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08")),
                        XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
                set
                {
                    SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
                }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            Dictionary<XName, Type> IXMetaData.LocalElementsDictionary => localElementDictionary;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            XName IXMetaData.SchemaName => XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08");

            /// <summary>
            /// Marked as a fragment rather than an element, because it appears only inside a
            /// question. For that reason it offers Clone but no Save, Load or Parse.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin => SchemaOrigin.Fragment;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager => MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;

            /// <summary>
            /// Returns the base type, so callers cast the result back to SvarLocalType to read Kode
            /// and Merknad.
            /// </summary>
            public override XTypedElement Clone() => FmTypedServices.CloneXTypedElement<SvarLocalType>(this);

            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(XName.Get("Kode", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(Stds.CV));
                localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2013-10-08"), typeof(String));
            }

            ContentModelEntity IXMetaData.GetContentModel() => contentModel;
        }

        /// <summary>
        /// Copies each field of an M252 question through the setters. Svar is rebuilt as a new
        /// SvarLocalType from the source answer's Kode and Merknad, because the source answer has a
        /// different type. A null source answer stays null, and SourceInfo is set to the M252
        /// message type.
        /// </summary>
        public static implicit operator Sporsmal(M252.V2013_10_08.Sporsmal sporsmal)
        {
            if (sporsmal == null)
            {
                return null;
            }

            var result = new Sporsmal()
            {
                Kode = sporsmal.Kode,
                Merknad = sporsmal.Merknad,
                Tidspunkt = sporsmal.Tidspunkt,
                Stiller = sporsmal.Stiller,
                Mottaker = sporsmal.Mottaker,
                Svar = sporsmal.Svar == null ? null : new Sporsmal.SvarLocalType()
                {
                    Kode = sporsmal.Svar.Kode,
                    Merknad = sporsmal.Svar.Merknad
                },
                SourceInfo = CodingSystems.MessageType.MessageTypeM252()
            };
            return result;
        }

        /// <summary>
        /// Same copying as the M252 operator, field for field, but SourceInfo is set to the M251
        /// message type. That tag is the only thing that tells the two results apart.
        /// </summary>
        public static implicit operator Sporsmal(M251.V2013_10_08.Sporsmal sporsmal)
        {
            if (sporsmal == null)
            {
                return null;
            }

            var result = new Sporsmal()
            {
                Kode = sporsmal.Kode,
                Merknad = sporsmal.Merknad,
                Tidspunkt = sporsmal.Tidspunkt,
                Stiller = sporsmal.Stiller,
                Mottaker = sporsmal.Mottaker,
                Svar = sporsmal.Svar == null ? null : new Sporsmal.SvarLocalType()
                {
                    Kode = sporsmal.Svar.Kode,
                    Merknad = sporsmal.Svar.Merknad
                },
                SourceInfo = CodingSystems.MessageType.MessageTypeM251()
            };
            return result;
        }

        /// <summary>
        /// A null wrapper gives null. Otherwise the wrapped question is converted first, and then
        /// the wrapper's SourceInfo is written over whatever value that conversion set.
        /// </summary>
        public static implicit operator Sporsmal(QuestionWithSourceInfo questionWithSourceInfo)
        {
            if (questionWithSourceInfo != null)
            {
                // The cast picks whichever conversion applies to the static type of Question,
                // which may itself set SourceInfo.
                var question = (Sporsmal)questionWithSourceInfo.Question;
                // Runs after the conversion, so the wrapper's SourceInfo wins over the M251 or
                // M252 tag set by the operators above.
                question.SourceInfo = questionWithSourceInfo.SourceInfo;
                return question;
            }
            return null;
        }
    }
}
