/*
 * Ident is a typed element holding an Id and a TypeId child, read and written through GetElement
 * and SetElement. Whenever TypeId.V equals CodingSystems.Identity.Hpr.V, Id is left-padded with
 * zeros to nine characters: in both constructors that take values and in FixMissingTypeValues.
 * Equality applies the same padding rule. The static constructor builds the shared element
 * dictionary and the Id-then-TypeId content model once per type.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
    using VALMEBEX = global::FM;
    using System.Xml.Serialization;
    using System.Xml.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Diagnostics;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using Xml.Schema.Linq.RuntimeTypes;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    
    
    public class Ident : XTypedElement, IXMetaData {
        
        /// <summary>
        /// This is shared by every Ident and filled once by BuildElementDictionary from the static
        /// constructor.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName,Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// TypeId is set first and FixHpr reads typeId.V, so typeId must not be null; for example
        /// id "12345" with the Hpr type is stored as "000012345".
        /// </summary>
        public Ident(string id, CV typeId) {
            this.TypeId = typeId;
            this.Id = FixHpr(id, typeId.V);
        }

        /// <summary>
        /// The implicit operator below is the only caller and handles null before calling this.
        /// </summary>
        private Ident(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident ident) {
            this.TypeId = (CV)ident.TypeId;
            this.Id = FixHpr(ident.Id, ident.TypeId.V);
        }

        /// <summary>
        /// PadLeft never shortens, so ids of nine or more characters pass unchanged; other type
        /// values leave id as given.
        /// </summary>
        private string FixHpr(string id, string typeIdValue) {
            if (typeIdValue == CodingSystems.Identity.Hpr.V) {
                id = id.PadLeft(9, '0');
            }
            return id;
        }

        /// <summary>
        /// The first entry whose V or DN matches the current TypeId replaces it; a null list or no
        /// match keeps the current TypeId, and the padding is applied again because the type may
        /// have changed.
        /// </summary>
        public void FixMissingTypeValues(IEnumerable<CodedValue> refList) {
            var typeId = refList?.FirstOrDefault(r => r.V == TypeId.V || r.DN == TypeId.DN);
            if (typeId == null) {
                typeId = (CodedValue)TypeId;
            }
            TypeId = (CV)typeId;
            Id = FixHpr(Id, TypeId.V);
        }

        public static implicit operator Ident(VALMEBEX.Common.DataModel.Felleskomponent.V1.Ident ident) {
            if(ident != null)
                return new Ident(ident);
            return null;
        }

        /// <summary>
        /// The type must be exactly Ident, not a subclass, and TypeId.V must match; under Hpr,
        /// "12345" and "000012345" are equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != typeof(Ident))
                return false;
            Ident other = obj as Ident;

            return other != null &&
                this.TypeId.V == other.TypeId.V &&
                (this.Id == other.Id || // same id
                 this.TypeId.V == CodingSystems.Identity.Hpr.V && this.Id.PadLeft(9, '0') == other.Id.PadLeft(9, '0')); // Hpr, same Id, different padding
        }

        /// <summary>
        /// This returns the padded form without changing the stored Id; the null-conditional
        /// operators let a missing TypeId or Id yield the raw Id or null.
        /// </summary>
        public string SafeId {
            get {
                return TypeId?.V == CodingSystems.Identity.Hpr.V ? Id?.PadLeft(9, '0') : Id;
            }
        }

        /// <summary>
        /// A constant hash keeps equal objects hashing alike, including Hpr ids that differ only in
        /// padding, at the cost of all Idents sharing one hash bucket.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }


        public static explicit operator Ident(XElement xe) {
            return FmTypedServices.ToXTypedElement<Ident>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The content model fixes the child order as Id followed by TypeId.
        /// </summary>
        static Ident() {
            localElementDictionary = new Dictionary<XName,Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new NamedContentModelEntity(XName.Get("TypeId", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
        }
        
        public Ident() {
        }
        
        /// <summary>
        /// The Id child's text is parsed as the built-in xs:string type.
        /// </summary>
        public string Id {
            get {
                return FmTypedServices.ParseValue<string>(GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The getter casts the TypeId child element to CV.
        /// </summary>
        public CV TypeId {
            get {
                return ((CV)(GetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/msghead/2006-05-24"))));
            }
            set {
                SetElement(XName.Get("TypeId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName,Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Ident", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return FmTypedServices.CloneXTypedElement<VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.Ident>(this);
        }
        
        /// <summary>
        /// The types registered here are what IXMetaData.LocalElementsDictionary reports for the Id
        /// and TypeId children.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(string));
            localElementDictionary.Add(XName.Get("TypeId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
