/*
 * Typed wrappers over a reporting XML tree, built on LinqToXsd. A Data element holds Groups, each
 * Group holds Rows, and each Row holds Deliveries and Columns. Every class keeps its values in the
 * underlying XML and reads or writes attributes and child elements through XTypedServices and the
 * shared LinqToXsdTypeManager instance, so setting a property edits the tree itself rather than a
 * separate copy. Each class's static constructor fills a map from child element name to .NET type
 * and builds a sequence content model, and the library reads both through the IXMetaData members.
 * Row adds two printing helpers: HasDeliveries, and ColumnValues, which picks column text by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Common.DataModel.Reporting
{
	#region Row
	/// <summary>
	/// One report row: an integer Id attribute plus ordered child lists of Delivery and Column
	/// elements.
	/// </summary>
	public class Row : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Wraps an existing XElement as a Row through the shared type manager, so the typed view
		/// and the raw element refer to the same XML.
		/// </summary>
		public static explicit operator Row(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Row>(xe, LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Cached list wrapper for the Deliveries children. It stays null until the Deliveries
		/// getter or setter first needs it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.Reporting.Delivery> DeliveriesField;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.Reporting.Column> ColumnsField;
		
		public Row()
		{
		}
		
		/// <summary>
		/// The getter never returns null, because it builds the wrapper on first access. Callers
		/// can add to the returned list straight away.
		/// </summary>
		public IList<global::FM.Common.DataModel.Reporting.Delivery> Deliveries
		{
			get
			{
				if ((this.DeliveriesField == null))
				{
					// The wrapper is bound to this element and to the Deliveries element name, so
					// the list it returns works on those child elements of this Row.
					this.DeliveriesField = new XTypedList<global::FM.Common.DataModel.Reporting.Delivery>(this, LinqToXsdTypeManager.Instance, XName.Get("Deliveries", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				return this.DeliveriesField;
			}
			set
			{
				// A null assignment only resets the cached field. The next get then builds a new
				// wrapper over this element.
				if ((value == null))
				{
					this.DeliveriesField = null;
				}
				else
				if ((this.DeliveriesField == null))
				{
					// On first assignment Initialize creates the wrapper and loads it from the
					// given items. Later assignments reuse the existing wrapper and replace its
					// contents through SetList.
					this.DeliveriesField = XTypedList<global::FM.Common.DataModel.Reporting.Delivery>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Deliveries", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				else
				{
					XTypedServices.SetList(this.DeliveriesField, value);
				}
			}
		}
		
		/// <summary>
		/// Same lazy-wrapper pattern as Deliveries, bound to the Columns element name. ColumnValues
		/// indexes into this list by position.
		/// </summary>
		public IList<global::FM.Common.DataModel.Reporting.Column> Columns
		{
			get
			{
				if ((this.ColumnsField == null))
				{
					this.ColumnsField = new XTypedList<global::FM.Common.DataModel.Reporting.Column>(this, LinqToXsdTypeManager.Instance, XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				return this.ColumnsField;
			}
			set
			{
				if ((value == null))
				{
					this.ColumnsField = null;
				}
				else
				if ((this.ColumnsField == null))
				{
					this.ColumnsField = XTypedList<global::FM.Common.DataModel.Reporting.Column>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				else
				{
					XTypedServices.SetList(this.ColumnsField, value);
				}
			}
		}
		
		/// <summary>
		/// Stored as an attribute with no namespace and read as an xs:int. Group and Delivery each
		/// use a differently typed Id.
		/// </summary>
		public int Id
		{
			get
			{
				return XTypedServices.ParseValue<int>(this.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
		}
		
		/// <summary>
		/// Static and shared by every Row. It is filled once by BuildElementDictionary and maps
		/// each child element name to the type the library creates for it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return Row.localElementDictionary;
			}
		}
		
		/// <summary>
		/// The qualified schema name of this type: local name Row in the reporting namespace used
		/// by all four classes here.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Row", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				// All four classes in this file return this same origin value.
				return (SchemaOrigin)3;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Set once in the static constructor. It describes the child order Deliveries then
		/// Columns.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Delegates cloning to XTypedServices, typed as Row, so the result is usable as a Row
		/// without a cast.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Row>(this);
		}
		
		/// <summary>
		/// The runtime runs this before the first use of Row. The dictionary and the content model
		/// exist before any IXMetaData member is read.
		/// </summary>
		static Row()
		{
			Row.BuildElementDictionary();
			// The sequence order here matches the order of the entries in BuildElementDictionary.
			Row.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Deliveries", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
				new NamedContentModelEntity(XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
		}
		
		/// <summary>
		/// Dictionary.Add throws on a duplicate key. This method is only called from the static
		/// constructor, so each name is added once.
		/// </summary>
		private static void BuildElementDictionary()
		{
			Row.localElementDictionary.Add(XName.Get("Deliveries", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(global::FM.Common.DataModel.Reporting.Delivery));
			Row.localElementDictionary.Add(XName.Get("Columns", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(global::FM.Common.DataModel.Reporting.Column));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return Row.contentModel;
		}

		/// <summary>
		/// True only when at least one Delivery child is present. Because the getter creates an
		/// empty list on demand, a Row without Deliveries yields false instead of failing.
		/// </summary>
		public bool HasDeliveries => Deliveries != null && Deliveries.Count > 0;
        
		/// <summary>
		/// Returns the text of the selected Columns entries, in the order the indices are listed in
		/// RowIndices. For example, with RowIndices {0, 2, 5} and three Columns, the result holds
		/// the text of columns 0 and 2, and index 5 is skipped. If an index is listed twice, its
		/// text appears twice.
		/// </summary>
		public List<string> ColumnValues(PrintableAggregateColumnInfo columnInfo)
		{
			var printableColumns = new List<string>();
			// When the column info is not printable, the result is an empty list rather than null.
			if (columnInfo.IsPrintable)
			{
				foreach (var x in columnInfo.RowIndices)
				{
					// Indices at or beyond the number of Columns are skipped, so a row with fewer
					// columns yields a shorter list instead of throwing.
					if (Columns.Count > x)
					{
						// Untyped is the underlying XElement. Value is its text content, so any
						// markup inside the column is flattened to text.
						printableColumns.Add(Columns[x].Untyped.Value);
					}
				}
			}
			return printableColumns;
		}
	}
	#endregion
	
	#region Delivery
	/// <summary>
	/// One delivery entry of a Row. It holds the four child elements Id, Dato, NavnFormStyrke and
	/// Utlevert, with no attributes and no child lists.
	/// </summary>
	public class Delivery : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Wraps an existing XElement as a Delivery through the shared type manager.
		/// </summary>
		public static explicit operator Delivery(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Delivery>(xe, LinqToXsdTypeManager.Instance);
		}
		
		public Delivery()
		{
		}
		
		/// <summary>
		/// Unlike Row.Id, this Id is a namespaced child element typed xs:string, not an attribute.
		/// </summary>
		public string Id
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Parsed and written with the xs:date datatype, so the value is handled as a date in the
		/// XML.
		/// </summary>
		public DateTime Dato
		{
			get
			{
				return XTypedServices.ParseValue<DateTime>(this.GetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>
		/// Plain string child element, read and written through the same helpers as Id.
		/// </summary>
		public string NavnFormStyrke
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Plain string child element and the last entry in this type's content model sequence.
		/// </summary>
		public string Utlevert
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Utlevert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetElement(XName.Get("Utlevert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Static map from each of the four child element names to its value type: string for three
		/// of them and DateTime for Dato.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return Delivery.localElementDictionary;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Delivery", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return (SchemaOrigin)3;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Delegates cloning to XTypedServices, typed as Delivery.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Delivery>(this);
		}
		
		/// <summary>
		/// Builds the element map first, then the content model. Both are complete before any
		/// Delivery instance is used.
		/// </summary>
		static Delivery()
		{
			Delivery.BuildElementDictionary();
			// The sequence fixes the child order Id, Dato, NavnFormStyrke, Utlevert. It must stay
			// aligned with the property element names above.
			Delivery.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
				new NamedContentModelEntity(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
				new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21")),
				new NamedContentModelEntity(XName.Get("Utlevert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
		}
		
		/// <summary>
		/// Each Add runs once, from the static constructor. A name added twice would make Add throw
		/// while the type is being initialized.
		/// </summary>
		private static void BuildElementDictionary()
		{
			Delivery.localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(string));
			Delivery.localElementDictionary.Add(XName.Get("Dato", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(DateTime));
			Delivery.localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(string));
			Delivery.localElementDictionary.Add(XName.Get("Utlevert", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(string));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return Delivery.contentModel;
		}
	}
	#endregion
	#region Group
	/// <summary>
	/// A group of Rows with heading and summary attributes. Data holds Groups through its Groups
	/// list.
	/// </summary>
	public class Group : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Wraps an existing XElement as a Group through the shared type manager.
		/// </summary>
		public static explicit operator Group(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Group>(xe, LinqToXsdTypeManager.Instance);
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.Reporting.Row> RowsField;
		
		public Group()
		{
		}
		
		/// <summary>
		/// Same lazy-wrapper pattern as Row.Deliveries. The getter never returns null, and a null
		/// assignment only drops the cached wrapper.
		/// </summary>
		public IList<global::FM.Common.DataModel.Reporting.Row> Rows
		{
			get
			{
				if ((this.RowsField == null))
				{
					this.RowsField = new XTypedList<global::FM.Common.DataModel.Reporting.Row>(this, LinqToXsdTypeManager.Instance, XName.Get("Rows", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				return this.RowsField;
			}
			set
			{
				if ((value == null))
				{
					this.RowsField = null;
				}
				else
				if ((this.RowsField == null))
				{
					this.RowsField = XTypedList<global::FM.Common.DataModel.Reporting.Row>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Rows", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				else
				{
					XTypedServices.SetList(this.RowsField, value);
				}
			}
		}
		
		/// <summary>
		/// A string attribute with no namespace. Row uses an int Id attribute instead.
		/// </summary>
		public string Id
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.Attribute(XName.Get("Id", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// A string attribute in the empty namespace, read and written directly with no null
		/// handling of its own.
		/// </summary>
		public string Heading
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.Attribute(XName.Get("Heading", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("Heading", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Optional attribute. When it is absent the getter returns null instead of parsing. When
		/// it is present the text is parsed as xs:int.
		/// </summary>
		public Nullable<int> NumberOfDrugs
		{
			get
			{
				XAttribute xa = this.Attribute(XName.Get("NumberOfDrugs", ""));
				// This check is what makes the property optional. Without it, ParseValue would be
				// given a null attribute.
				if ((xa == null))
				{
					return default(Nullable<int>);
				}
				return XTypedServices.ParseValue<int>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("NumberOfDrugs", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
		}
		
		/// <summary>
		/// Optional date attribute, read with the same absent-means-null check as NumberOfDrugs and
		/// parsed as xs:date.
		/// </summary>
		public Nullable<DateTime> LastMedicationReview
		{
			get
			{
				XAttribute xa = this.Attribute(XName.Get("LastMedicationReview", ""));
				if ((xa == null))
				{
					return default(Nullable<DateTime>);
				}
				return XTypedServices.ParseValue<DateTime>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("LastMedicationReview", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		/// <summary>
		/// A string attribute with no namespace and no absent-value check in its own code. The
		/// result for a missing attribute depends on ParseValue.
		/// </summary>
		public string Fastlege
		{
			get
			{
				return XTypedServices.ParseValue<string>(this.Attribute(XName.Get("Fastlege", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("Fastlege", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
			}
		}
		
		/// <summary>
		/// Optional date attribute that follows the same absent-means-null rule as
		/// LastMedicationReview.
		/// </summary>
		public Nullable<DateTime> NextMedicationReview
		{
			get
			{
				XAttribute xa = this.Attribute(XName.Get("NextMedicationReview", ""));
				if ((xa == null))
				{
					return default(Nullable<DateTime>);
				}
				return XTypedServices.ParseValue<DateTime>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
			set
			{
				this.SetAttribute(XName.Get("NextMedicationReview", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return Group.localElementDictionary;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Group", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return (SchemaOrigin)3;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Delegates cloning to XTypedServices, typed as Group.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Group>(this);
		}
		
		/// <summary>
		/// Runs before the first use of Group and sets up the single-entry element map and content
		/// model.
		/// </summary>
		static Group()
		{
			Group.BuildElementDictionary();
			// The content model has one member, Rows. A Group therefore has no other child
			// elements in its model.
			Group.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Rows", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
		}
		
		private static void BuildElementDictionary()
		{
			Group.localElementDictionary.Add(XName.Get("Rows", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(global::FM.Common.DataModel.Reporting.Row));
		}

		ContentModelEntity IXMetaData.GetContentModel()
		{
			return Group.contentModel;
		}
	}
	#endregion
	#region Data
	/// <summary>
	/// Root of the reporting tree. It has no attributes of its own and only a list of Group
	/// children.
	/// </summary>
	public class Data : XTypedElement, IXMetaData
	{
		
		/// <summary>
		/// Wraps an existing XElement as Data. This is the entry point for turning a loaded XML
		/// element into the typed tree.
		/// </summary>
		public static explicit operator Data(XElement xe)
		{
			return XTypedServices.ToXTypedElement<Data>(xe, LinqToXsdTypeManager.Instance);
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<global::FM.Common.DataModel.Reporting.Group> GroupsField;
		
		public Data()
		{
		}
		
		/// <summary>
		/// Same lazy-wrapper pattern as the other lists. Reading Groups on a fresh Data gives an
		/// empty list bound to the Groups element name.
		/// </summary>
		public IList<global::FM.Common.DataModel.Reporting.Group> Groups
		{
			get
			{
				if ((this.GroupsField == null))
				{
					this.GroupsField = new XTypedList<global::FM.Common.DataModel.Reporting.Group>(this, LinqToXsdTypeManager.Instance, XName.Get("Groups", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				return this.GroupsField;
			}
			set
			{
				if ((value == null))
				{
					this.GroupsField = null;
				}
				else
				if ((this.GroupsField == null))
				{
					this.GroupsField = XTypedList<global::FM.Common.DataModel.Reporting.Group>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Groups", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"));
				}
				else
				{
					XTypedServices.SetList(this.GroupsField, value);
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
		{
			get
			{
				return Data.localElementDictionary;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		XName IXMetaData.SchemaName
		{
			get
			{
				return XName.Get("Data", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin
		{
			get
			{
				return (SchemaOrigin)3;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager
		{
			get
			{
				return LinqToXsdTypeManager.Instance;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;
		
		/// <summary>
		/// Delegates cloning to XTypedServices, typed as Data.
		/// </summary>
		public override XTypedElement Clone()
		{
			return XTypedServices.CloneXTypedElement<Data>(this);
		}
		
		static Data()
		{
			Data.BuildElementDictionary();
			// The content model holds only Groups, matching the single entry added by
			// BuildElementDictionary below.
			Data.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Groups", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"))});
		}
		
		private static void BuildElementDictionary()
		{
			// Maps the Groups element name to Group, so the library builds Group wrappers for
			// those children.
			Data.localElementDictionary.Add(XName.Get("Groups", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/reporting/2016-11-21"), typeof(global::FM.Common.DataModel.Reporting.Group));
		}
		
		ContentModelEntity IXMetaData.GetContentModel()
		{
			return Data.contentModel;
		}
	}
	#endregion
}
