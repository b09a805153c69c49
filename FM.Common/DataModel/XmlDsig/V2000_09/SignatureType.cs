/*
 * Typed wrapper for an XML-DSig signature element with SignedInfo, SignatureValue, KeyInfo, a
 * repeating Object child and an Id attribute. Single children are fetched by name and cast, while
 * the Object children go through a lazily created XTypedList bound to this element. As with the
 * other wrappers, the static constructor builds the name-to-type dictionary and the sequence
 * content model once. The IXMetaData members expose them together with the shared MsgHead type
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Xml.Schema;

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
	public class SignatureType : XTypedElement, IXMetaData {
		/// <summary>
		/// Cached list wrapper over the Object children; it stays null until the getter first runs,
		/// and again after null is assigned.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<Object> ObjectField;
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator SignatureType(XElement xe) { 
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<SignatureType>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Order matters here: the dictionary must exist before BuildElementDictionary adds to it.
		/// The sequence lists SignedInfo, SignatureValue, KeyInfo and Object in that order.
		/// </summary>
		static SignatureType() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
								new NamedContentModelEntity(XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#")),
								new NamedContentModelEntity(XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#")),
								new NamedContentModelEntity(XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#")),
								new NamedContentModelEntity(XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"))});
		}
		
		public SignatureType() {
		}
		
		public SignedInfo SignedInfo {
			get {
				return (SignedInfo)GetElement(XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"));
			}
			set {
				SetElement(XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"), value);
			}
		}
		
		public SignatureValue SignatureValue {
			get {
				return (SignatureValue)GetElement(XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"));
			}
			set {
				SetElement(XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"), value);
			}
		}
		
		public KeyInfo KeyInfo {
			get {
				return (KeyInfo)GetElement(XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"));
			}
			set {
				SetElement(XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), value);
			}
		}
		
		/// <summary>
		/// The getter creates the list on first access, bound to this element and the Object name,
		/// and returns that same instance on later reads.
		/// </summary>
		public IList<Object> Object {
			get {
				if ((ObjectField == null)) {
					ObjectField = new XTypedList<Object>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"));
				}
				return ObjectField;
			} 
			set {
				// A null value only resets the cached field; the next read builds a fresh list for
				// the same element name.
				if ((value == null)) {
					ObjectField = null;
				}
				else {
					// Without a cached list, Initialize builds one from value; otherwise
					// FmTypedServices.SetList puts the items of value into the existing list.
					if ((ObjectField == null)) {
						ObjectField = XTypedList<Object>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"));
					}
					else {
						FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList<Object>(ObjectField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Stored as an unqualified attribute named Id, parsed and written with the built-in xs:ID
		/// datatype.
		/// </summary>
		public string Id {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
			} 
			set {
				SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get  {
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get  {
				return XName.Get("SignatureType", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get  {
				return SchemaOrigin.CustomizedClassSourceCode;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get  {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public override XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<SignatureType>(this);
		}
		
		/// <summary>
		/// Each name may be added only once, because Dictionary.Add throws on duplicates; Object
		/// maps to a single element type even though the property is a list.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignedInfo));
			localElementDictionary.Add(XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignatureValue));
			localElementDictionary.Add(XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#"), typeof(KeyInfo));
			localElementDictionary.Add(XName.Get("Object", "http://www.w3.org/2000/09/xmldsig#"), typeof(Object));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
