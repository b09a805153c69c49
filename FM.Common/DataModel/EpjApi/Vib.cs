/*
 * Typed LINQ to XSD wrapper for the Vib element, with an optional Pasienter list and an optional
 * boolean TaMedNibFib child. The static constructor fills two per-type statics once: a
 * child-name-to-type dictionary and a sequence content model. The library reads both back through
 * the IXMetaData members. Instances read and write children through the base GetElement and
 * SetElement using the same qualified names. Load and Parse build an instance from XML, Save
 * writes the underlying XElement, and the explicit cast converts an existing XElement to this
 * type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using Xml.Schema.Linq.CodeGen;
using Xml.Schema.Linq.RuntimeHelpers;

namespace FM.Common.DataModel.EpjApi {
    public partial class Vib : XTypedElement, IXMetaData {
        /// <summary>
        /// Shared by all instances and exposed through LocalElementsDictionary, so a Pasienter
        /// child is typed as PasientListe on access.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Assigned once in the static constructor and returned unchanged by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Uses the same type manager as the TypeManager member, so nested children convert by the
        /// same mapping.
        /// </summary>
        public static explicit operator Vib(XElement xe) {
            return XTypedServices.ToXTypedElement<Vib>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The shared element dictionary is built first; the content model fixes Pasienter ahead of
        /// TaMedNibFib.
        /// </summary>
        static Vib() {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                        new NamedContentModelEntity(XName.Get("TaMedNibFib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))});
        }
        
        /// <summary>
        /// A new instance has neither child, so both properties read as null until set.
        /// </summary>
        public Vib() {
        }
        
        /// <summary>
        /// Returns null when no Pasienter child exists, because the cast of a null element yields
        /// null.
        /// </summary>
        public PasientListe Pasienter {
            get {
                return ((PasientListe)(base.GetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set {
                base.SetElement(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        
        /// <summary>
        /// Absent element reads as null rather than false; callers that need a flag must decide how
        /// to treat null.
        /// </summary>
        public Nullable<bool> TaMedNibFib {
            get {
                XElement xe = base.GetElement(XName.Get("TaMedNibFib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                if ((xe == null)) {
                    return default(Nullable<bool>);
                }
                // Schema boolean parsing accepts "true", "false", "1" and "0".
                return XTypedServices.ParseValue<bool>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            // Passing the schema boolean datatype makes the value be written in its XML Schema
            // lexical form, matching how the getter parses it.
            set {
                base.SetElement(XName.Get("TaMedNibFib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element name this type stands for, in the same namespace as its two
                // children.
                return XName.Get("Vib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as a schema element rather than a named complex type.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes Untyped, the XElement behind this instance, so values set
        /// through the properties are included.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// The generic argument fixes the result as Vib; the file must hold XML that converts to
        /// this type.
        /// </summary>
        public static Vib Load(string xmlFile) {
            return XTypedServices.Load<Vib>(xmlFile);
        }
        
        public static Vib Load(TextReader xmlFile) {
            return XTypedServices.Load<Vib>(xmlFile);
        }
        
        /// <summary>
        /// Takes XML text, not a file path; use Load for files.
        /// </summary>
        public static Vib Parse(string xml) {
            return XTypedServices.Parse<Vib>(xml);
        }
        
        /// <summary>
        /// Produces an independent deep copy of the summary-sheet request.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Vib>(this);
        }
        
        /// <summary>
        /// Adding a duplicate name throws and leaves the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Pasienter", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(PasientListe));
            localElementDictionary.Add(XName.Get("TaMedNibFib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(bool));
        }
        
        /// <summary>
        /// The library uses this model to keep Pasienter ahead of TaMedNibFib when a child is set.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
