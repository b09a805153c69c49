/*
 * Wraps a typed XML element holding eight children: a Stds.CV value, two xs:string texts, two
 * repeating Stds.CV lists, an xs:date, a Lenke from a separate namespace, and a repeating list of
 * Referanseelement. Single-valued children are read and written directly through GetElement and
 * SetElement. Each repeating child is reached through a lazily created XTypedList wrapper, cached
 * in a private field and bound to this element and the element's name. The static constructor
 * builds a shared name-to-type dictionary and the ordered content model once, and the IXMetaData
 * members expose them with the type manager. A constructor and an implicit operator convert the
 * deprecated VarselSlv, rebuilding each Referanseelement item.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Linq;
    using Xml.Schema.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    public class VarselSlv : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Null until Visningsregel is first read or assigned; the getter then creates it, and
        /// assigning null sets it back to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.Stds.CV> _visningsregelField;

        /// <summary>
        /// Cache for KodetInfo, created and cleared the same way as the Visningsregel field.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<FM.Common.DataModel.Stds.CV> _kodetInfoField;

        /// <summary>
        /// Cache for Referanseelement; its items are typed as the Referanseelement class, not as
        /// Stds.CV like the other two lists.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Referanseelement> _referanseelementField;

        /// <summary>
        /// Static and shared by all instances through IXMetaData; filled once by the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> _xIDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity _xSMeta;

        /// <summary>
        /// Builds the dictionary before the content model. The sequence fixes the child order Type,
        /// Overskrift, Varseltekst, Visningsregel, KodetInfo, FraDato, Lenke, Referanseelement, and
        /// Lenke is the only name outside this type's own namespace.
        /// </summary>
        static VarselSlv() {
            BuildElementDictionary();
            _xSMeta = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        public VarselSlv() {
        }
        
        /// <summary>
        /// The getter casts the GetElement result to Stds.CV without parsing any text; the setter
        /// stores the object unchanged.
        /// </summary>
        public Stds.CV Type {
            get {
                return ((Stds.CV)(GetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        public string Overskrift {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Varseltekst {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Reading never yields null: the first get wraps this element's Visningsregel children in
        /// a new XTypedList, and later gets return the same cached wrapper object.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV> Visningsregel {
            get {
                if ((_visningsregelField == null)) {
                    _visningsregelField = new XTypedList<FM.Common.DataModel.Stds.CV>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return _visningsregelField;
            }
            // There are three cases. Null only drops the cached wrapper, so the next get builds a
            // fresh one. With no wrapper yet, Initialize creates one from the given items.
            // Otherwise SetList loads the new items into the existing wrapper, so a list reference
            // handed out earlier is still the one in use.
            set {
                if ((value == null)) {
                    _visningsregelField = null;
                }
                else {
                    if ((_visningsregelField == null)) {
                        _visningsregelField = XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList<FM.Common.DataModel.Stds.CV>(_visningsregelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy pattern as Visningsregel, keyed on the KodetInfo element name.
        /// </summary>
        public System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV> KodetInfo {
            get {
                if ((_kodetInfoField == null)) {
                    _kodetInfoField = new XTypedList<FM.Common.DataModel.Stds.CV>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return _kodetInfoField;
            }
            // Same three cases as the Visningsregel setter: clear the cache, initialize a new
            // wrapper, or reload the existing one through SetList.
            set {
                if ((value == null)) {
                    _kodetInfoField = null;
                }
                else {
                    if ((_kodetInfoField == null)) {
                        _kodetInfoField = XTypedList<FM.Common.DataModel.Stds.CV>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList<FM.Common.DataModel.Stds.CV>(_kodetInfoField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Both the getter and the setter use the xs:date datatype rather than xs:dateTime, so the
        /// value is parsed and written against xs:date.
        /// </summary>
        public System.DateTime FraDato {
            get {
                return FmTypedServices.ParseValue<System.DateTime>(GetElement(System.Xml.Linq.XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        /// <summary>
        /// Lenke is looked up under a different namespace from the other children, so this XName
        /// must match the one used in the content model and the dictionary.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke Lenke {
            get {
                return ((FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke)(GetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// Lazily created like the other lists, but its items are Referanseelement objects.
        /// </summary>
        public System.Collections.Generic.IList<Referanseelement> Referanseelement {
            get {
                if ((_referanseelementField == null)) {
                    _referanseelementField = new XTypedList<Referanseelement>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                }
                return _referanseelementField;
            }
            // Follows the same null, Initialize and SetList cases as the other list setters.
            set {
                if ((value == null)) {
                    _referanseelementField = null;
                }
                else {
                    if ((_referanseelementField == null)) {
                        _referanseelementField = XTypedList<Referanseelement>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
                    }
                    else {
                        FmTypedServices.SetList<Referanseelement>(_referanseelementField, value);
                    }
                }
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return _xIDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// This is the same manager instance that the XElement cast and every list wrapper receive.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static VarselSlv Load(string xmlFile) {
            return FmTypedServices.Load<VarselSlv>(xmlFile);
        }
        
        public static VarselSlv Load(System.IO.TextReader xmlFile) {
            return FmTypedServices.Load<VarselSlv>(xmlFile);
        }
        
        /// <summary>
        /// Declared new to hide the inherited Parse so callers get a VarselSlv.
        /// </summary>
        public static new VarselSlv Parse(string xml) {
            return FmTypedServices.Parse<VarselSlv>(xml);
        }
        
        public static explicit operator VarselSlv(XElement xe) {
            return FmTypedServices.ToXTypedElement<VarselSlv>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Adds eight entries, one per content-model name. Repeating children are registered by
        /// their item type, e.g. Visningsregel maps to Stds.CV rather than to a list type. Add
        /// throws on a repeated key, so only the static constructor calls this.
        /// </summary>
        private static void BuildElementDictionary() {
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Type", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Overskrift", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Varseltekst", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Visningsregel", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("KodetInfo", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("FraDato", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(System.DateTime));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Lenke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke));
            _xIDictionary.Add(System.Xml.Linq.XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(Referanseelement));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return _xSMeta;
        }
        
        /// <summary>
        /// Copies each value through the property setters in content-model order. The cache fields
        /// are still null here, so a non-null source list takes the Initialize branch of its
        /// setter. Lenke needs an explicit cast from the deprecated type, and Referanseelement
        /// items are converted one at a time.
        /// </summary>
        public VarselSlv(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv varselSlv) {
            Type = varselSlv.Type;
            Overskrift = varselSlv.Overskrift;
            Varseltekst = varselSlv.Varseltekst;
            Visningsregel = varselSlv.Visningsregel;
            KodetInfo = varselSlv.KodetInfo;
            FraDato = varselSlv.FraDato;
            Lenke = (FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke)varselSlv.Lenke;
            // The this. prefix selects the property, while new Referanseelement(x) inside the
            // lambda names the class. ToList builds the converted items before the setter runs,
            // e.g. two deprecated items give a two-item List that is passed to Initialize.
            this.Referanseelement = varselSlv.Referanseelement.Select(x => new Referanseelement(x)).ToList();
        }
        
        /// <summary>
        /// The object cast keeps the null test a reference comparison; null converts to null, and
        /// any other value goes through the converting constructor.
        /// </summary>
        public static implicit operator VarselSlv(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv varselSlv) {
            if ((object)varselSlv != null) {
                return new VarselSlv(varselSlv);
            }
            return null;
        }
    }
}
