/*
 * Wraps an XML element in a fixed namespace as a typed object with three children: a coded Rolle
 * value, a Helseperson and an Organisasjon. Each property reads or writes its child through
 * GetElement and SetElement by qualified name. The static dictionary and the IXMetaData members
 * tell the shared type manager which class each child becomes. Loading, parsing, saving and
 * cloning pass straight to FmTypedServices. Three implicit conversions rebuild an instance from
 * the same-named types in the M25, M252 and M253 namespaces.
 */
namespace FM.Common.DataModel.M251.V2013_10_08 { 
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    public class Rolle : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor; maps each child
        /// element name to the class used for it, and is handed out through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Wraps an existing XElement rather than parsing text, resolving types through the MsgHead
        /// type manager, the same instance IXMetaData.TypeManager returns.
        /// </summary>
        public static explicit operator Rolle(XElement xe) {
            return FmTypedServices.ToXTypedElement<Rolle>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static Rolle() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it; swapping these two lines would throw on the first Add.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }
        
        public Rolle() {
        }
        
        /// <summary>
        /// Named Rolle1 because a member cannot share its enclosing class name, though it reads and
        /// writes the child element called Rolle.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Rolle1 {
            get {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        public Helseperson Helseperson {
            get {
                return (Helseperson)GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        public Organisasjon Organisasjon {
            get {
                return (Organisasjon)GetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"));
            }
            set {
                SetElement(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.LinqToXsd;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying untyped XElement, with whatever children have
        /// been set on it.
        /// </summary>
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped); 
        }
        
        public void Save(TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a new instance from a file path, a reader or an XML string, all
        /// through FmTypedServices with Rolle as the target type.
        /// </summary>
        public static Rolle Load(string xmlFile) {
            return FmTypedServices.Load<Rolle>(xmlFile);
        }

        public static Rolle Load(TextReader xmlFile) {
            return FmTypedServices.Load<Rolle>(xmlFile);
        }
        
        public static Rolle Parse(string xml) {
            return FmTypedServices.Parse<Rolle>(xml);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<Rolle>(this);
        }
        
        private static void BuildElementDictionary() {
            // Keys are the three child names; a duplicate name would throw inside the static
            // constructor and make the type unusable.
            localElementDictionary.Add(XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Helseperson));
            localElementDictionary.Add(XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m251/2013-10-08"), typeof(Organisasjon));
        }
        
        /// <summary>
        /// Returns the default content model, so no child order is declared for this type.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Copies a Rolle from the M25 namespace: the coded value is passed over as is, while
        /// Helseperson and Organisasjon are rebuilt as this namespace's classes. Only Fornavn,
        /// HprId and Spesialitet of the person and Dept, HerId and InstitusjonsID of the
        /// organisation are carried over. The source and its Helseperson must be non-null, since
        /// their members are read without a check.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M25.V2013_10_08.Rolle rolle)
        {
            // The cast to object forces a reference comparison, bypassing any == operator defined
            // on the source Organisasjon type; a missing organisation yields a null Organisasjon.
            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = new Helseperson
                {
                    Fornavn = rolle.Helseperson.Fornavn,
                    HprId = rolle.Helseperson.HprId,
                    Spesialitet = rolle.Helseperson.Spesialitet,
                },
                Organisasjon = (object)rolle.Organisasjon == null
                    ? (Organisasjon)null
                    : new Organisasjon
                    {
                        Dept = rolle.Organisasjon.Dept,
                        HerId = rolle.Organisasjon.HerId,
                        InstitusjonsID = rolle.Organisasjon.InstitusjonsID,
                    },
            };
        }
        
        /// <summary>
        /// Same mapping as the M25 conversion for a source from the M252 namespace; the three
        /// conversions copy the same fields and should be kept in step.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M252.V2013_10_08.Rolle rolle)
        {
            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = new Helseperson
                {
                    Fornavn = rolle.Helseperson.Fornavn,
                    HprId = rolle.Helseperson.HprId,
                    Spesialitet = rolle.Helseperson.Spesialitet,
                },
                Organisasjon = (object)rolle.Organisasjon == null
                    ? (Organisasjon)null
                    : new Organisasjon
                    {
                        Dept = rolle.Organisasjon.Dept,
                        HerId = rolle.Organisasjon.HerId,
                        InstitusjonsID = rolle.Organisasjon.InstitusjonsID,
                    },
            };
        }
        
        /// <summary>
        /// Same mapping again for an M253 source, with the same null check on Organisasjon and the
        /// same unchecked Helseperson.
        /// </summary>
        public static implicit operator Rolle(FM.Common.DataModel.M253.V2013_10_08.Rolle rolle)
        {
            return new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = new Helseperson
                {
                    Fornavn = rolle.Helseperson.Fornavn,
                    HprId = rolle.Helseperson.HprId,
                    Spesialitet = rolle.Helseperson.Spesialitet,
                },
                Organisasjon = (object)rolle.Organisasjon == null
                    ? (Organisasjon)null
                    : new Organisasjon
                    {
                        Dept = rolle.Organisasjon.Dept,
                        HerId = rolle.Organisasjon.HerId,
                        InstitusjonsID = rolle.Organisasjon.InstitusjonsID,
                    },
            };
        }
    }
}
