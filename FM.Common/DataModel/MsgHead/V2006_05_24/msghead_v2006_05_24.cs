/*
 * Typed wrappers over three XML elements of one message-header schema namespace: MsgInfo,
 * PatientReport and Sender. Each class holds its XML in the inherited Untyped element, and each
 * property reads or writes one named child through GetElement/SetElement, so the XML tree is the
 * only instance state. A static constructor in each class fills a name-to-type dictionary and a
 * sequence content model once per type, and the IXMetaData members return them to the LINQ to XSD
 * machinery. Repeating children are exposed through lazily created XTypedList wrappers. Loading,
 * parsing, saving and cloning all go through the FmTypedServices alias.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Linq;
using System.IO;
using System.Xml;
using Xml.Schema.Linq;

using TypedServices = FM.Common.DataModel.FmTypedParsing.FmTypedServices;
namespace FM.Common.DataModel.MsgHead.V2006_05_24{
	/// <summary>
	/// Message-info element with twelve children; OtherReceiver is the only one exposed as a list,
	/// and the rest are single-valued typed or simple elements.
	/// </summary>
	public class MsgInfo : XTypedElement, IXMetaData{
		
		/// <summary>
		/// Cached list wrapper for the OtherReceiver children, created on first read of the
		/// property or on a non-null assignment; null means none has been built yet.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver> OtherReceiverField;
		
		/// <summary>
		/// Shared by every MsgInfo instance and filled once by the static constructor; it maps each
		/// child element name to the CLR type used when that child is materialised.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary
			= new Dictionary<XName, Type>();
		
		/// <summary>
		/// Sequence model of the child elements in schema order, built once in the static
		/// constructor and handed out unchanged by GetContentModel.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		/// <summary>
		/// Wraps an existing XElement as a MsgInfo through the shared type manager, so typed access
		/// to a loaded tree needs no copy made by this class.
		/// </summary>
		public static explicit operator MsgInfo (XElement xe) { return TypedServices.ToXTypedElement<MsgInfo>(xe, LinqToXsdTypeManager.Instance); }

		#pragma warning disable 612, 618
		/// <summary>
		/// Runs once per type before first use; if BuildElementDictionary threw on a duplicate key,
		/// the type initializer would fail and MsgInfo would be unusable for the life of the
		/// process.
		/// </summary>
		static MsgInfo(){
			BuildElementDictionary();
// The twelve names here are in the same order as the properties below and the dictionary entries,
// from Type through Patient; adding a child element means adding it in all three places.
contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("MIGversion", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("GenDate", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("MsgId", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("ProcessingStatus", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("RequestedPriority", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Ack", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24")) }
			);
}
		#pragma warning restore 612, 618

		/// <summary>
		/// Creates an empty typed element; children appear only as properties are set.
		/// </summary>
		public MsgInfo() {
}

		#pragma warning disable 612, 618
		/// <summary>
		/// The getter casts the child returned by GetElement to CS, and the setter replaces or adds
		/// the Type child via SetElement; ProcessingStatus, RequestedPriority and Ack work the same
		/// way with their own names.
		/// </summary>
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS Type {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		/// <summary>
		/// Simple-content child: the getter parses the element text using the built-in xs:string
		/// datatype, and the setter writes the value with that same datatype so both directions
		/// agree on the lexical form.
		/// </summary>
		public System.String MIGversion {
			get {
				return TypedServices.ParseValue<System.String>(GetElement(XName.Get("MIGversion", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("MIGversion", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Uses the built-in xs:dateTime datatype for both parsing and writing, so the element text
		/// must be in XML Schema dateTime form for the getter to produce a DateTime.
		/// </summary>
		public System.DateTime GenDate {
			get {
				return TypedServices.ParseValue<System.DateTime>(GetElement(XName.Get("GenDate", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
			set {
				SetElement(XName.Get("GenDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
			}
		}
		
		/// <summary>
		/// Same xs:string handling as MIGversion, applied to the MsgId child.
		/// </summary>
		public System.String MsgId {
			get {
				return TypedServices.ParseValue<System.String>(GetElement(XName.Get("MsgId", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("MsgId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS ProcessingStatus {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("ProcessingStatus", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("ProcessingStatus", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}

		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS RequestedPriority {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("RequestedPriority", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("RequestedPriority", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS Ack {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("Ack", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Ack", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		/// <summary>
		/// ConversationRef, Sender, Receiver and Patient are complex children, so they are cast to
		/// their generated wrapper types rather than parsed from text.
		/// </summary>
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef ConversationRef {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef)
						GetElement(XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.Sender Sender {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.Sender)
						GetElement(XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.Receiver Receiver {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.Receiver)
						GetElement(XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		/// <summary>
		/// Exposes every OtherReceiver child as a live list bound to this element and that element
		/// name, rather than as a single value.
		/// </summary>
		public IList<global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver> OtherReceiver {
			get {
				// The wrapper is built on first read and then reused, so repeated reads return the
				// same list object.
				if (OtherReceiverField == null) 
					OtherReceiverField = new XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver>(
						this, LinqToXsdTypeManager.Instance, XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
				return OtherReceiverField;
			}
			set {
				// Assigning null only drops the cached wrapper; the next read builds a new one
				// bound to this element. A non-null value either seeds a new wrapper through
				// Initialize or, when one already exists, has its contents replaced through
				// SetList.
				if (value == null) 
					OtherReceiverField = null; 
				else if (OtherReceiverField == null)
					OtherReceiverField = XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver>.Initialize(
						this, LinqToXsdTypeManager.Instance, value, XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
				else TypedServices.SetList<global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver>(OtherReceiverField, value);
			}
		}

		public global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient Patient {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient)
						GetElement(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		#pragma warning restore 612, 618

		/// <summary>
		/// Explicit interface implementation keeps the metadata off the public surface; it returns
		/// the shared static dictionary, so callers must not modify it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
			get { return localElementDictionary; } 
		}
		
		#pragma warning disable 612, 618
		/// <summary>
		/// Qualified name of the element this class stands for, used alongside the dictionary and
		/// content model to match the class to XML.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			get { return XName.Get("MsgInfo", "http://www.kith.no/xmlstds/msghead/2006-05-24"); }
		}
		
		/// <summary>
		/// Marks the class as generated from a schema element rather than from a named type.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.Element; }
		}
		
		/// <summary>
		/// Every class here reports the same singleton type manager that the explicit conversion
		/// and the list wrappers use.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}
		#pragma warning restore 612, 618

		/// <summary>
		/// The three Save overloads write the underlying Untyped element to a file path, a
		/// TextWriter or an XmlWriter.
		/// </summary>
		public void Save(string xmlFile) { TypedServices.Save(xmlFile, Untyped); }
		public void Save(System.IO.TextWriter tw) { TypedServices.Save(tw, Untyped); }
		public void Save(System.Xml.XmlWriter xmlWriter) { TypedServices.Save(xmlWriter, Untyped); }
		/// <summary>
		/// Load and Parse build the XML from a file, a reader or a string and return it wrapped as
		/// MsgInfo through the shared typed services.
		/// </summary>
		public static MsgInfo Load(string xmlFile) { return TypedServices.Load<MsgInfo>(xmlFile); }
		public static MsgInfo Load(System.IO.TextReader xmlFile) { return TypedServices.Load<MsgInfo>(xmlFile); }
		public static MsgInfo Parse(string xml) { return TypedServices.Parse<MsgInfo>(xml); }

		/// <summary>
		/// Produces a new MsgInfo through CloneXTypedElement rather than returning another wrapper
		/// over this element.
		/// </summary>
		public override XTypedElement Clone () { return TypedServices.CloneXTypedElement<MsgInfo>(this); }
		
		/// <summary>
		/// Called only from the static constructor; Dictionary.Add throws on a repeated name, so
		/// each child name may be listed once.
		/// </summary>
		private static void BuildElementDictionary () {
			#pragma warning disable 612, 618
			// Type, ProcessingStatus, RequestedPriority and Ack all map to CS, so four keys share
			// one value type, and twelve entries are added in all.
			localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("MIGversion", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
			localElementDictionary.Add(XName.Get("GenDate", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.DateTime));
			localElementDictionary.Add(XName.Get("MsgId", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
			localElementDictionary.Add(XName.Get("ProcessingStatus", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("RequestedPriority", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("Ack", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("ConversationRef", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.ConversationRef));
			localElementDictionary.Add(XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Sender));
			localElementDictionary.Add(XName.Get("Receiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Receiver));
			localElementDictionary.Add(XName.Get("OtherReceiver", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.OtherReceiver));
			localElementDictionary.Add(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient));
			#pragma warning restore 612, 618
		}
		
		#pragma warning disable 612, 618
		/// <summary>
		/// Returns the model built in the static constructor, so every instance reports the same
		/// child order.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel () {
			return contentModel;
		}
		#pragma warning restore 612, 618
	}
	
	/// <summary>
	/// Patient-report element with four children in the order DocumentConnection, CaseNo, Document,
	/// Patient; Document is the only repeating child.
	/// </summary>
	public class PatientReport : XTypedElement, IXMetaData{
		
		/// <summary>
		/// Lazy cache for the Document list wrapper, with the same null-means-unbuilt rule as
		/// OtherReceiverField in MsgInfo.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Document> DocumentField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary
			= new Dictionary<XName, Type>();
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		public static explicit operator PatientReport (XElement xe) { return TypedServices.ToXTypedElement<PatientReport>(xe, LinqToXsdTypeManager.Instance); }

		#pragma warning disable 612, 618
		/// <summary>
		/// Fills the four-entry dictionary before building the content model, mirroring MsgInfo's
		/// static setup.
		/// </summary>
		static PatientReport(){
			BuildElementDictionary();
contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("CaseNo", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24")) }
			);
}
		#pragma warning restore 612, 618

		public PatientReport() {
}

		#pragma warning disable 612, 618
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS DocumentConnection {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		/// <summary>
		/// CaseNo is parsed and written with the xs:string datatype, like MsgInfo.MsgId.
		/// </summary>
		public System.String CaseNo {
			get {
				return TypedServices.ParseValue<System.String>(GetElement(XName.Get("CaseNo", "http://www.kith.no/xmlstds/msghead/2006-05-24")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(XName.Get("CaseNo", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Live list over all Document children; the first read creates the wrapper and later reads
		/// reuse it.
		/// </summary>
		public IList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Document> Document {
			get {
				if (DocumentField == null) 
					DocumentField = new XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Document>(
						this, LinqToXsdTypeManager.Instance, XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
				return DocumentField;
			}
			set {
				// Null clears only the cached wrapper. Otherwise the value initialises a new
				// wrapper or replaces the contents of the existing one, exactly as in
				// MsgInfo.OtherReceiver.
				if (value == null) 
					DocumentField = null; 
				else if (DocumentField == null)
					DocumentField = XTypedList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Document>.Initialize(
						this, LinqToXsdTypeManager.Instance, value, XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
				else TypedServices.SetList<global::FM.Common.DataModel.MsgHead.V2006_05_24.Document>(DocumentField, value);
			}
		}

		/// <summary>
		/// Patient wrapper type shared with MsgInfo.Patient; both map the same element name to the
		/// same class.
		/// </summary>
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient Patient {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient)
						GetElement(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		#pragma warning restore 612, 618

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
			get { return localElementDictionary; } 
		}
		
		#pragma warning disable 612, 618
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			// Element name reported for PatientReport; the namespace matches every child name used
			// in this class.
			get { return XName.Get("PatientReport", "http://www.kith.no/xmlstds/msghead/2006-05-24"); }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.Element; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}
		#pragma warning restore 612, 618

		/// <summary>
		/// Save, Load and Parse follow the same pattern as in MsgInfo but are typed to
		/// PatientReport.
		/// </summary>
		public void Save(string xmlFile) { TypedServices.Save(xmlFile, Untyped); }
		public void Save(System.IO.TextWriter tw) { TypedServices.Save(tw, Untyped); }
		public void Save(System.Xml.XmlWriter xmlWriter) { TypedServices.Save(xmlWriter, Untyped); }
		public static PatientReport Load(string xmlFile) { return TypedServices.Load<PatientReport>(xmlFile); }
		public static PatientReport Load(System.IO.TextReader xmlFile) { return TypedServices.Load<PatientReport>(xmlFile); }
		public static PatientReport Parse(string xml) { return TypedServices.Parse<PatientReport>(xml); }

		public override XTypedElement Clone () { return TypedServices.CloneXTypedElement<PatientReport>(this); }
		
		/// <summary>
		/// Adds four entries: one CS, one string and two complex wrapper types.
		/// </summary>
		private static void BuildElementDictionary () {
			#pragma warning disable 612, 618
			localElementDictionary.Add(XName.Get("DocumentConnection", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("CaseNo", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(System.String));
			localElementDictionary.Add(XName.Get("Document", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Document));
			localElementDictionary.Add(XName.Get("Patient", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Patient));
			#pragma warning restore 612, 618
		}
		
		#pragma warning disable 612, 618
		ContentModelEntity IXMetaData.GetContentModel () {
			return contentModel;
		}
		#pragma warning restore 612, 618
	}
	
	/// <summary>
	/// Sender element with two single-valued children, ComMethod and Organisation, so it needs no
	/// list cache field.
	/// </summary>
	public class Sender : XTypedElement, IXMetaData{
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary
			= new Dictionary<XName, Type>();
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		public static explicit operator Sender (XElement xe) { return TypedServices.ToXTypedElement<Sender>(xe, LinqToXsdTypeManager.Instance); }

		#pragma warning disable 612, 618
		/// <summary>
		/// Builds the two-entry dictionary first and then the two-name sequence, ComMethod before
		/// Organisation.
		/// </summary>
		static Sender(){
			BuildElementDictionary();
contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24")),new NamedContentModelEntity(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24")) }
			);
}
		#pragma warning restore 612, 618

		public Sender() {
}

		#pragma warning disable 612, 618
		/// <summary>
		/// ComMethod is cast to CS like the CS-typed children of MsgInfo; a new value is written
		/// through SetElement.
		/// </summary>
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.CS ComMethod {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.CS)
						GetElement(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}

		/// <summary>
		/// Complex child returned as the Organisation wrapper type through the same cast-on-read
		/// pattern.
		/// </summary>
		public global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
			get {
				return (global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)
						GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		#pragma warning restore 612, 618

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary { 
			get { return localElementDictionary; } 
		}
		
		#pragma warning disable 612, 618
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName {
			// Element name reported for Sender; MsgInfo.Sender maps to this class through
			// MsgInfo's dictionary.
			get { return XName.Get("Sender", "http://www.kith.no/xmlstds/msghead/2006-05-24"); }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get { return SchemaOrigin.Element; }
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get { return LinqToXsdTypeManager.Instance; }
		}
		#pragma warning restore 612, 618

		/// <summary>
		/// Persistence and parsing helpers typed to Sender, so a Sender fragment can be loaded or
		/// saved on its own.
		/// </summary>
		public void Save(string xmlFile) { TypedServices.Save(xmlFile, Untyped); }
		public void Save(System.IO.TextWriter tw) { TypedServices.Save(tw, Untyped); }
		public void Save(System.Xml.XmlWriter xmlWriter) { TypedServices.Save(xmlWriter, Untyped); }
		public static Sender Load(string xmlFile) { return TypedServices.Load<Sender>(xmlFile); }
		public static Sender Load(System.IO.TextReader xmlFile) { return TypedServices.Load<Sender>(xmlFile); }
		public static Sender Parse(string xml) { return TypedServices.Parse<Sender>(xml); }

		/// <summary>
		/// Clones via CloneXTypedElement, so the copy is typed as Sender like the original.
		/// </summary>
		public override XTypedElement Clone () { return TypedServices.CloneXTypedElement<Sender>(this); }
		
		/// <summary>
		/// Two entries, whose names must match the NamedContentModelEntity names in the static
		/// constructor.
		/// </summary>
		private static void BuildElementDictionary () {
			#pragma warning disable 612, 618
			localElementDictionary.Add(XName.Get("ComMethod", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.CS));
			localElementDictionary.Add(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(global::FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
			#pragma warning restore 612, 618
		}
		
		#pragma warning disable 612, 618
		/// <summary>
		/// Returns the shared two-element sequence model built in the static constructor.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel () {
			return contentModel;
		}
		#pragma warning restore 612, 618
	}
}
#pragma warning restore 1591
