/*
 * Wraps one XML element with two ordered children, a date and a nested MO value, and exposes them
 * as typed properties. Each property reads or writes the wrapped XElement directly, so no values
 * are cached apart from it. The static constructor builds a name-to-type map and a sequence
 * content model once per type. The IXMetaData members hand both to the LinqToXsd runtime, together
 * with the schema name and the shared LinqToXsdTypeManager. Instances come from the explicit
 * XElement cast, Load or Parse, and Save writes the same underlying element back out.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xml.Schema.Linq;
using System.CodeDom.Compiler;

namespace dordetor.xmlstds.eresept.m9na4._2016_06_06 {
    using VALMEBEX = global::FM;
	public class Egenandel : XTypedElement, IXMetaData {
		/// <summary>
		/// Views an existing XElement as an Egenandel through the shared type manager rather than
		/// building new XML.
		/// </summary>
		public static explicit operator Egenandel(XElement xe) {
			return XTypedServices.ToXTypedElement<Egenandel>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public Egenandel() {
		}
		
		public DateTime StartEgenandelsperiode {
			get {
				XElement e = GetElement(XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// Parsed with the xs:date datatype, so only a calendar date is read. This differs
				// from TidspunktSisteUtlevering in Utlevering, which is read as xs:dateTime.
				return XTypedServices.ParseValue<DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set {
				// The value is formatted as an xs:date, so any time of day it carries is not
				// written to the element.
				SetElement(XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}		
		
		public VALMEBEX.Common.DataModel.Stds.MO BetaltEgenandel {
			get {
				XElement e = GetElement(XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"));
				// The child is converted by MO's explicit XElement cast, the same pattern M9NA4
				// uses for its CS, CV and Ident children.
				return (VALMEBEX.Common.DataModel.Stds.MO)e;
			}
			set {
				SetElement(XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), value);
			}
		}		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
			get { return localElementDictionary; }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			// This qualified name is also the child name M9NA4 uses for its list of Egenandel
			// items, so the two must stay equal.
			get { return XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"); }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.ImportedSchema; }
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}
		
		public void Save(string xmlFile) {
			// Untyped is the live element behind the properties, so every change made through them
			// is already in what gets saved.
			XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(TextWriter tw) {
			XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Egenandel Load(string xmlFile) {
			return XTypedServices.Load<Egenandel>(xmlFile);
		}
		
		public static Egenandel Load(TextReader xmlFile) {
			return XTypedServices.Load<Egenandel>(xmlFile);
		}
		
		public static Egenandel Parse(string xml) {
			return XTypedServices.Parse<Egenandel>(xml);
		}
		
		public override XTypedElement Clone() {
			return XTypedServices.CloneXTypedElement<Egenandel>(this);
		}
		
		private static void BuildElementDictionary() {
			// Dictionary.Add throws on a duplicate key, so each child name may appear only once.
			// The two entries mirror the property types DateTime and MO.
			localElementDictionary.Add(XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(DateTime));
			localElementDictionary.Add(XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"), typeof(VALMEBEX.Common.DataModel.Stds.MO));
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		static Egenandel() {
			// The dictionary has to exist before BuildElementDictionary runs, because its Add
			// calls would otherwise hit a null field.
			localElementDictionary = new Dictionary<XName,Type>();
			BuildElementDictionary();
			// Declares StartEgenandelsperiode then BetaltEgenandel as an ordered sequence, the
			// same order as the dictionary. GetContentModel returns this single static instance.
			contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {new NamedContentModelEntity(XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06")), new NamedContentModelEntity(XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m9na4/2016-06-06"))});
		}
		
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
