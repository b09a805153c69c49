/*
 * Wraps a Doseringsregel element as a typed object with two children, a coded DoseresEtter value
 * and a free-text Merknad string. The static constructor fills the name-to-type map and builds a
 * content model that puts DoseresEtter before Merknad. The LinqToXsd runtime reads both of these
 * through IXMetaData. Conversion, loading, saving and cloning delegate to FmTypedServices with the
 * shared MsgHead type manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
	public class Doseringsregel : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary <XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Shared by every instance and built once in the static constructor; GetContentModel
		/// returns this same object each time.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		public static explicit operator Doseringsregel(XElement xe) {
			return FmTypedServices.ToXTypedElement<Doseringsregel>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// The dictionary is created before BuildElementDictionary adds to it. The content model
		/// does not read the dictionary, so the last two steps could run in either order.
		/// </summary>
		static Doseringsregel() {
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
			// A sequence model, so the two children keep the order DoseresEtter, then Merknad.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
			new NamedContentModelEntity(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
			new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
		}
		
		public Doseringsregel() {
		}
		
		/// <summary>
		/// Reads the child element under this name and casts it to the CS wrapper; the setter
		/// replaces that child through SetElement.
		/// </summary>
		public FM.Common.DataModel.Stds.CS DoseresEtter {
			get {
				return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set {
				this.SetElement(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		/// <summary>
		/// Generated from XmlElementAttribute.
		/// </summary>
		/// <remarks>
		/// Primitive type: tekst.
		/// </remarks>
		public String Merknad {
			get {
				// The child's text is converted through the built-in xs:string datatype. The
				// setter passes the same datatype, so reads and writes use one conversion.
				return FmTypedServices.ParseValue<String>(this.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				this.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
				return XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.XsdInference;
			}
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		public void Save(String xmlFile) {
			FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			FmTypedServices.Save(tw, Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static Doseringsregel Load(String xmlFile) {
			return FmTypedServices.Load<Doseringsregel>(xmlFile);
		}
		
		public static Doseringsregel Load(System.IO.TextReader xmlFile) {
			return FmTypedServices.Load<Doseringsregel>(xmlFile);
		}
		
		public static Doseringsregel Parse(String xml) {
			return FmTypedServices.Parse<Doseringsregel>(xml);
		}
		
		public override XTypedElement Clone() {
			return FmTypedServices.CloneXTypedElement<Doseringsregel>(this);
		}
		
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("DoseresEtter", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
			// Merknad maps to String because it is a simple-typed child, while DoseresEtter maps
			// to the complex CS wrapper.
			localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(String));
		}
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
