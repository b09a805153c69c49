/*
 * Wraps an XML element in the felleskomponent1 namespace as a typed object whose seven child
 * elements are read and written through properties. A static constructor fills the shared
 * name-to-type dictionary and the sequence content model once per type. The explicit IXMetaData
 * members then hand both to the LinqToXsd runtime. String children are parsed through
 * FmTypedServices.ParseValue on get and stored with SetElement and the xs:string datatype on set.
 * Type, County and Country are handled as CS elements. RemoveEmptyElementsAndElementsNotUsedInM1
 * reads each child, passes it through a stripping helper and writes the result back through the
 * same property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using System.Xml.Schema;
using CS = FM.Common.DataModel.Stds.CS;

namespace FM.Common.DataModel.Felleskomponent.V1
{
	public class Address : XTypedElement, IXMetaData {
		/// <summary>
		/// Maps each child element name to its CLR type; it is shared by all instances and filled
		/// once by the static constructor.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;

		/// <summary>
		/// Describes the children as one ordered sequence; it is built once in the static
		/// constructor and returned by GetContentModel.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Converts an existing XElement into an Address through FmTypedServices, using the shared
		/// MsgHead type manager instance.
		/// </summary>
		public static explicit operator Address(XElement xe) { 
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Address>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// The dictionary must exist before BuildElementDictionary runs, because that method adds
		/// to it; the order of the sequence below is the child order the content model describes.
		/// </summary>
		static Address() {
			localElementDictionary = new Dictionary<XName, Type>();
			BuildElementDictionary();
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
								new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("StreetAdr", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("PostalCode", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("City", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("Postbox", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("County", "http://www.kith.no/xmlstds/felleskomponent1")),
								new NamedContentModelEntity(XName.Get("Country", "http://www.kith.no/xmlstds/felleskomponent1"))});
		}
		
		public Address() {
		}
		
		/// <summary>
		/// The getter casts whatever GetElement finds for Type to CS; the setter stores the given
		/// CS under the same name.
		/// </summary>
		public CS Type {
			get {
				return (CS)GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/felleskomponent1"), value);
			}
		}
		
		/// <summary>
		/// Each string property parses its child's text as xs:string on read and writes it with the
		/// same built-in datatype on set; the four string children all follow this pattern.
		/// </summary>
		public string StreetAdr {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("StreetAdr", "http://www.kith.no/xmlstds/felleskomponent1")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			} 
			set {
				SetElement(XName.Get("StreetAdr", "http://www.kith.no/xmlstds/felleskomponent1"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string PostalCode {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("PostalCode", "http://www.kith.no/xmlstds/felleskomponent1")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			} 
			set {
				SetElement(XName.Get("PostalCode", "http://www.kith.no/xmlstds/felleskomponent1"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string City {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("City", "http://www.kith.no/xmlstds/felleskomponent1")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			} 
			set {
				SetElement(XName.Get("City", "http://www.kith.no/xmlstds/felleskomponent1"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public string Postbox {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(XName.Get("Postbox", "http://www.kith.no/xmlstds/felleskomponent1")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			} 
			set {
				SetElement(XName.Get("Postbox", "http://www.kith.no/xmlstds/felleskomponent1"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public CS County {
			get {
				return (CS)GetElement(XName.Get("County", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("County", "http://www.kith.no/xmlstds/felleskomponent1"), value);
			}
		}
		
		public CS Country {
			get {
				return (CS)GetElement(XName.Get("Country", "http://www.kith.no/xmlstds/felleskomponent1"));
			}
			set {
				SetElement(XName.Get("Country", "http://www.kith.no/xmlstds/felleskomponent1"), value);
			}
		}
		
		/// <summary>
		/// These explicit IXMetaData members expose the static tables and a fixed schema name, so
		/// every instance reports the same metadata.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get  {
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get  {
				return XName.Get("Address", "http://www.kith.no/xmlstds/felleskomponent1");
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
		
		/// <summary>
		/// Makes a copy through FmTypedServices.CloneXTypedElement and returns it as a new Address.
		/// </summary>
		public override XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Address>(this);
		}
		
		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each child name may appear only once, and
		/// the types here must match the casts the properties use.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(CS));
			localElementDictionary.Add(XName.Get("StreetAdr", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(string));
			localElementDictionary.Add(XName.Get("PostalCode", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(string));
			localElementDictionary.Add(XName.Get("City", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(string));
			localElementDictionary.Add(XName.Get("Postbox", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(string));
			localElementDictionary.Add(XName.Get("County", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(CS));
			localElementDictionary.Add(XName.Get("Country", "http://www.kith.no/xmlstds/felleskomponent1"), typeof(CS));
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
		
		/// <summary>
		/// Each child is read, handed to GetStrippedValue or GetStrippedFixedValue, and the
		/// returned value is written back through its setter; no child depends on the result for
		/// another.
		/// </summary>
		public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            City = this.GetStrippedValue(City);
            // Country is checked against the country code list and County against the municipal
            // code list. Both lists are cast to IList<CodedString>, which throws
            // InvalidCastException if the runtime list does not implement that interface.
            Country = this.GetStrippedFixedValue(Country, (IList<CodedString>)CodingSystems.CountryCodes.All);
			County = this.GetStrippedFixedValue(County, (IList<CodedString>)CodingSystems.MunicipalCodes.All);
            PostalCode = this.GetStrippedValue(PostalCode);
            Postbox = this.GetStrippedValue(Postbox);
            StreetAdr = this.GetStrippedValue(StreetAdr);
			// Type uses the address type list as it is, without the cast the two code lists above
			// need.
			Type = this.GetStrippedFixedValue(Type, CodingSystems.AddressType.All);
        }
	}
}
