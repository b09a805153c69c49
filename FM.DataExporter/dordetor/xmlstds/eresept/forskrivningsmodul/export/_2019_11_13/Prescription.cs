/*
 * Typed access to the top-level Prescription element. It has 22 children in a fixed sequence,
 * running from ids and flags through the optional Tilbakekalling, Slettet, Fjernet and Brukere
 * blocks to Seponering. Simple children are parsed from and written to element text with the
 * built-in string, boolean or dateTime datatype on every access. Complex children are returned by
 * casting the element that GetElement finds to their wrapper type. Static Load and Parse build an
 * instance from a file, reader or string, and Save writes the underlying untyped element back out.
 * A static constructor fills the name-to-type map before it builds the content model.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
	/// <summary>
	/// &lt;xs:element name="Prescription" xmlns:xs="http://www.w3.org/2001/XMLSchema">
	///   &lt;xs:complexType>
	///     &lt;xs:sequence>
	///       &lt;xs:element ref="PrescriptionId" />
	///       &lt;xs:element ref="HeadOfHistory" />
	///       &lt;xs:element ref="Aktiv" />
	///       &lt;xs:element ref="RefForrigePrescription" />
	///       &lt;xs:element ref="PrescriptionVersionId" />
	///       &lt;xs:element ref="RefForrigePrescriptionVersion" />
	///       &lt;xs:element ref="ForskrivningsInfoId" />
	///       &lt;xs:element ref="Tidspunkt" />
	///       &lt;xs:element ref="ReseptId" />
	///       &lt;xs:element ref="InstituertAv" />
	///       &lt;xs:element ref="RfSendStatus" />
	///       &lt;xs:element ref="RFSendFeilmelding" />
	///       &lt;xs:element name="Tilbakekalling" minOccurs="0">
	///         &lt;xs:complexType>
	///           &lt;xs:sequence>
	///             &lt;xs:element ref="Merknad" />
	///             &lt;xs:element ref="Arsak" />
	///             &lt;xs:element ref="Tidspunkt" />
	///           &lt;/xs:sequence>
	///         &lt;/xs:complexType>
	///       &lt;/xs:element>
	///       &lt;xs:element name="Slettet" minOccurs="0">
	///         &lt;xs:complexType>
	///           &lt;xs:sequence>
	///             &lt;xs:element ref="Tidspunkt" />
	///             &lt;xs:element ref="BrukerId" />
	///             &lt;xs:element ref="Arsak" />
	///             &lt;xs:element ref="Merknad" />
	///           &lt;/xs:sequence>
	///         &lt;/xs:complexType>
	///       &lt;/xs:element>
	///       &lt;xs:element name="Fjernet" minOccurs="0">
	///         &lt;xs:complexType>
	///           &lt;xs:sequence>
	///             &lt;xs:element ref="Navn" />
	///             &lt;xs:element ref="Tidspunkt" />
	///             &lt;xs:element ref="BrukerId" />
	///             &lt;xs:element ref="Merknad" />
	///           &lt;/xs:sequence>
	///         &lt;/xs:complexType>
	///       &lt;/xs:element>
	///       &lt;xs:element ref="RfStatus" />
	///       &lt;xs:element ref="ItemSource" />
	///       &lt;xs:element ref="LokalKjent" />
	///       &lt;xs:element ref="InVib" />
	///       &lt;xs:element ref="Kladd" />
	///       &lt;xs:element name="Brukere" minOccurs="0">
	///         &lt;xs:complexType>
	///           &lt;xs:sequence maxOccurs="unbounded">
	///             &lt;xs:element name="Bruker">
	///               &lt;xs:complexType>
	///                 &lt;xs:sequence>
	///                   &lt;xs:element ref="BrukerId" />
	///                   &lt;xs:element ref="Hpr" />
	///                   &lt;xs:element ref="Navn" />
	///                   &lt;xs:element ref="TypeOppdatering" />
	///                 &lt;/xs:sequence>
	///               &lt;/xs:complexType>
	///             &lt;/xs:element>
	///           &lt;/xs:sequence>
	///         &lt;/xs:complexType>
	///       &lt;/xs:element>
	///       &lt;xs:element ref="Seponering" />
	///     &lt;/xs:sequence>
	///   &lt;/xs:complexType>
	/// &lt;/xs:element>
	/// </summary>
	public partial class Prescription : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescriptionData
	{
		
		/// <summary>
		/// Turns an existing XElement into a Prescription using the shared type manager. When
		/// starting from a file, reader or string, Load or Parse below does the same job.
		/// </summary>
		public static explicit operator Prescription(global::System.Xml.Linq.XElement xe)
		{
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Prescription>(xe, LinqToXsdTypeManager.Instance);
		}
		
		
		#region Local element dictonary
		
		/// <summary>
		/// Static map from each of the 22 child names to its .NET type. It is shared across
		/// instances and filled once by the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
		
		#endregion
		#region Constructors
		
		/// <summary>
		/// Creates an empty Prescription. The static map and content model are ready by the time
		/// this runs.
		/// </summary>
		public Prescription() : 
				base()
		{ 
		}
		
		#endregion
		#region Children

		/// <summary>
		/// xs:element name="PrescriptionId" type="xs:string"
		/// </summary>
		public string PrescriptionId
		{
			get
			{
				// Each string child is parsed from its element text with the built-in xs:string
				// datatype on every read. Nothing is cached in the object.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				// Writes through SetElement with xs:string. The other simple setters follow this
				// shape, each with its own name and datatype.
				this.SetElement(global::System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="HeadOfHistory" type="xs:boolean"
		/// </summary>
		public bool HeadOfHistory
		{
			get
			{
				// Parsed with the xs:boolean datatype into a bool. A bool is a value type and
				// cannot hold null, unlike the string properties.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(global::System.Xml.Linq.XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
			set
			{
				// The bool is written through the xs:boolean datatype, the same one the getter
				// parses with.
				this.SetElement(global::System.Xml.Linq.XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="Aktiv" type="xs:boolean"
		/// </summary>
		public bool Aktiv
		{
			get
			{
				// Another boolean child, following the same read path as HeadOfHistory under its
				// own name.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="RefForrigePrescription" type="xs:string"
		/// </summary>
		public string RefForrigePrescription
		{
			get
			{
				// A plain xs:string read on each call. This class checks nothing else about the
				// value.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("RefForrigePrescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("RefForrigePrescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="PrescriptionVersionId" type="xs:string"
		/// </summary>
		public string PrescriptionVersionId
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("PrescriptionVersionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("PrescriptionVersionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="RefForrigePrescriptionVersion" type="xs:string"
		/// </summary>
		public string RefForrigePrescriptionVersion
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("RefForrigePrescriptionVersion", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("RefForrigePrescriptionVersion", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="ForskrivningsInfoId" type="xs:string"
		/// </summary>
		public string ForskrivningsInfoId
		{
			get
			{
				// ForskrivningsInfoId is also exposed as ForskrivningsRefIdExtension at the end of
				// the class, and both read this same child.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("ForskrivningsInfoId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("ForskrivningsInfoId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="Tidspunkt" type="xs:dateTime"
		/// </summary>
		public global::System.DateTime Tidspunkt
		{
			get
			{
				// Parsed as xs:dateTime. GetElement looks at this element's own children, so this
				// Tidspunkt is separate from the Tidspunkt inside Tilbakekalling, Slettet or
				// Fjernet.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="ReseptId" type="xs:string"
		/// </summary>
		public string ReseptId
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="InstituertAv"
		/// </summary>
		public InstituertAv InstituertAv
		{
			get
			{
				// A complex child. The element from GetElement is cast to InstituertAv instead of
				// being parsed as text. The cast type must match the one registered for this name
				// in BuildElementDictionary.
				return (InstituertAv)this.GetElement(global::System.Xml.Linq.XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				// SetElement without a datatype is the form used for complex children, because the
				// value is a typed wrapper and not text.
				this.SetElement(global::System.Xml.Linq.XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// xs:element name="RfSendStatus" type="xs:string"
		/// </summary>
		public string RfSendStatus
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("RfSendStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("RfSendStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="RFSendFeilmelding" type="xs:string"
		/// </summary>
		public string RFSendFeilmelding
		{
			get
			{
				// The name RFSendFeilmelding is capitalised differently from RfSendStatus. XML
				// names are case-sensitive, so this exact spelling must be kept here, in the
				// setter, in the map and in the content model.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("RFSendFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("RFSendFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="Tilbakekalling"
		/// </summary>
		public TilbakekallingLocalType Tilbakekalling
		{
			get
			{
				// Optional in the schema (minOccurs 0). The cast target is the nested
				// TilbakekallingLocalType.
				return (TilbakekallingLocalType)this.GetElement(global::System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				// Assigns the Tilbakekalling block through SetElement as a typed wrapper.
				this.SetElement(global::System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// xs:element name="Slettet"
		/// </summary>
		public SlettetLocalType Slettet
		{
			get
			{
				// Slettet is also optional and is returned as the nested SlettetLocalType.
				return (SlettetLocalType)this.GetElement(global::System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// xs:element name="Fjernet"
		/// </summary>
		public FjernetLocalType Fjernet
		{
			get
			{
				// Fjernet is optional and is returned as the nested FjernetLocalType.
				return (FjernetLocalType)this.GetElement(global::System.Xml.Linq.XName.Get("Fjernet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Fjernet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// xs:element name="RfStatus" type="xs:string"
		/// </summary>
		public string RfStatus
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("RfStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("RfStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="ItemSource" type="xs:string"
		/// </summary>
		public string ItemSource
		{
			get
			{
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("ItemSource", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("ItemSource", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="LokalKjent" type="xs:boolean"
		/// </summary>
		public bool LokalKjent
		{
			get
			{
				// A boolean child parsed with xs:boolean, so the result cannot be null.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(global::System.Xml.Linq.XName.Get("LokalKjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("LokalKjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="InVib" type="xs:boolean"
		/// </summary>
		public bool InVib
		{
			get
			{
				// Another boolean child, following the same pattern as LokalKjent.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(this.GetElement(global::System.Xml.Linq.XName.Get("InVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("InVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="Kladd" type="xs:string"
		/// </summary>
		public string Kladd
		{
			get
			{
				// Declared as xs:string in the schema, so the text is returned as a string with no
				// conversion.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// xs:element name="Brukere"
		/// </summary>
		public BrukereLocalType Brukere
		{
			get
			{
				// The optional Brukere block. Its repeated Bruker entries are reached through the
				// Bruker list on the returned wrapper.
				return (BrukereLocalType)this.GetElement(global::System.Xml.Linq.XName.Get("Brukere", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				// Assigns the Brukere block through SetElement as a typed wrapper.
				this.SetElement(global::System.Xml.Linq.XName.Get("Brukere", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		
		/// <summary>
		/// xs:element name="Seponering"
		/// </summary>
		public Seponering Seponering
		{
			get
			{
				// The last child in the sequence, cast to Seponering.
				return (Seponering)this.GetElement(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
			}
			set
			{
				this.SetElement(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
			}
		}
		#endregion // Children
		#region Attributes
		#endregion // Attributes

		#region Local Elements Dictionary
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Returns the static map itself, not a copy.
				return localElementDictionary;
			}
		}
		#endregion
		
		#region Schema Name accessor
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// The qualified name of the root element this class represents.
				return global::System.Xml.Linq.XName.Get("Prescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
			}
		}
		#endregion // Schema Name accessor

		#region Schema Origin
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				// Returns Element because Prescription is a top-level schema element. Every nested
				// block in this class returns Local instead.
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		#endregion
		
		#region LinqToXsdTypeManager accessor
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				// The same shared type manager singleton that the conversion operator uses.
				return LinqToXsdTypeManager.Instance;
			}
		}
		#endregion // LinqToXsdTypeManager accessor

		#region Save methods
		
		/// <summary>
		/// Saves Untyped, the XElement this wrapper sits on, to the named file. Everything in that
		/// element is written, including children that no property has touched.
		/// </summary>
		public void Save(string xmlFile)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
		}
		
		/// <summary>
		/// Writes the same output to a TextWriter supplied by the caller.
		/// </summary>
		public void Save(global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
		}
		
		/// <summary>
		/// Writes the same output to an XmlWriter.
		/// </summary>
		public void Save(global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
		}
		
		/// <summary>
		/// Loads from a file path and returns an already typed Prescription, so no cast from
		/// XElement is needed.
		/// </summary>
		public static Prescription Load(string xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<Prescription>(xmlFile);
		}
		
		/// <summary>
		/// Loads from a TextReader and returns an already typed Prescription.
		/// </summary>
		public static Prescription Load(global::System.IO.TextReader xmlFile)
		{
			return global::Xml.Schema.Linq.XTypedServices.Load<Prescription>(xmlFile);
		}
		
		/// <summary>
		/// Builds a Prescription from an XML string held in memory.
		/// </summary>
		public static Prescription Parse(string xml)
		{
			return global::Xml.Schema.Linq.XTypedServices.Parse<Prescription>(xml);
		}
		
		#endregion // Save methods
		#region clone
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			// Returns a copy typed as XTypedElement. Cast it back to Prescription to use the
			// properties.
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Prescription>(this);
		}
		#endregion // clone
		
		#region Build local element dictionary
		/// <summary>
		/// Registers all 22 children in schema order. Simple children are registered as string,
		/// bool or DateTime, and complex ones as their wrapper types, with the four inline blocks
		/// mapped to the nested LocalType classes. The hook runs last.
		/// </summary>
		private static void BuildElementDictionary()
		{
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefForrigePrescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("PrescriptionVersionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefForrigePrescriptionVersion", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ForskrivningsInfoId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(InstituertAv));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RfSendStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RFSendFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			// The inline blocks are registered under the nested class names, so these types must
			// agree with the casts in the Tilbakekalling, Slettet, Fjernet and Brukere getters.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(TilbakekallingLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(SlettetLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Fjernet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(FjernetLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RfStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ItemSource", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("LokalKjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("InVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(bool));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Brukere", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BrukereLocalType));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(Seponering));
			// The hook runs after all 22 entries exist.
			SetLocalSchemaInfo();
		}
		
		/// <summary>
		/// Partial hook with no body. The call above has no effect unless an implementation is
		/// declared.
		/// </summary>
		static partial void SetLocalSchemaInfo();
		#endregion // Build local element dictionary

		#region Build Content Model
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		
		/// <summary>
		/// Runs once, after the static field initializers, so the map exists when
		/// BuildElementDictionary fills it. The content model is assigned after the map.
		/// </summary>
		static Prescription()
		{
			BuildElementDictionary();
			// Lists all 22 names in the order of the schema sequence. Optional children are listed
			// the same way as required ones, because this model carries no occurrence counts.
			contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
						       new global::Xml.Schema.Linq.ContentModelEntity[]
						       {
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrescriptionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("HeadOfHistory", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Aktiv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefForrigePrescription", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("PrescriptionVersionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefForrigePrescriptionVersion", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ForskrivningsInfoId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ReseptId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InstituertAv", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RfSendStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RFSendFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Fjernet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RfStatus", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("ItemSource", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("LokalKjent", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("InVib", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Kladd", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Brukere", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
							       new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
						       }
						   );
		}
		
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			// Returns the same static model to every caller.
			return contentModel;
		}
		#endregion
		
		#region assign xname's to property
		/// <summary>
		/// Read-only alias for PrescriptionId. It is evaluated on each access, so it always
		/// reflects the current XML.
		/// </summary>
		public string PrescriptionIdExtension => PrescriptionId;
		
		/// <summary>
		/// An alias whose name differs from its source: it returns ForskrivningsInfoId.
		/// </summary>
		public string ForskrivningsRefIdExtension => ForskrivningsInfoId;
		#endregion
	}
}
