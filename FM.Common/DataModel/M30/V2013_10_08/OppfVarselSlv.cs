/*
 * Wraps an m30 element with one child of its own, VarselSlv, besides the inherited Id, Tidspunkt
 * and Status. Reads and writes go through the base GetElement and SetElement, so the wrapped XML
 * holds all the data. A static table built once maps child names to CLR types, and the LINQ to XSD
 * runtime reads it through IXMetaData along with the schema name, origin and type manager. An
 * explicit cast from XElement, the default constructor, or the deprecated V2011_01_01 type each
 * produce an instance. From the deprecated type, four values are copied through the setters.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
	
	
	public class OppfVarselSlv : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, global::Xml.Schema.Linq.IXMetaData {
		/// <summary>
		/// Shared across instances. It is populated only by the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Casts the instance of <see cref="T:System.Xml.Linq.XElement"/> to <b>OppfVarselSlv</b>. If the element is not associated with a schema of type <b>OppfVarselSlv</b>, the resulting instance will not be valid to the schema.
		/// </summary>
		public static explicit operator OppfVarselSlv(global::System.Xml.Linq.XElement xe) {
			// Uses the shared type manager that TypeManager also returns, so the cast and the
			// metadata stay consistent.
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfVarselSlv>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// Runs once, before first use. Dictionary.Add throws on a duplicate name, which would stop
		/// the type from initializing.
		/// </summary>
		static OppfVarselSlv() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			BuildElementDictionary();
		}
		
		public OppfVarselSlv() {
		}
		
		public FM.Common.DataModel.M30.V2013_10_08.VarselSlv VarselSlv {
			get {
				// Must use the same qualified name as the VarselSlv entry in
				// BuildElementDictionary. The getter casts the value GetElement returns.
				return ((FM.Common.DataModel.M30.V2013_10_08.VarselSlv)(base.GetElement(global::System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("OppfVarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.ImportSchema;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		
		/// <summary>
		/// Produces a typed OppfVarselSlv copy through FmTypedServices.CloneXTypedElement.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfVarselSlv>(this);
		}
		
		/// <summary>
		/// Pairs the inherited Id, Tidspunkt and Status and the local VarselSlv with the CLR types
		/// the runtime should build for them.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("VarselSlv", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.VarselSlv));
		}
		
		/// <summary>
		/// Returns the library default model rather than one built for this type.
		/// </summary>
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return global::Xml.Schema.Linq.ContentModelEntity.Default;
		}

		#region MANUELL KODE

		/// <summary>
		/// Copies through the setters into this instance's XML. The argument must be non-null,
		/// since its members are read directly.
		/// </summary>
		public OppfVarselSlv(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfVarselSlv oppfVarselSlv)
		{
			Id = oppfVarselSlv.Id;
			Tidspunkt = oppfVarselSlv.Tidspunkt;
			Status = oppfVarselSlv.Status;
			VarselSlv = oppfVarselSlv.VarselSlv;
		}

		public static implicit operator OppfVarselSlv(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfVarselSlv oppfVarselSlv)
		{
			// A null deprecated value converts to null without calling the constructor.
			return oppfVarselSlv == null ? null : new OppfVarselSlv(oppfVarselSlv);
		}

		#endregion
	}
}
