/*
 * Wraps an m30 element whose own child is a Legemiddelpakning defined in the forskrivning schema
 * namespace, next to the inherited Id, Tidspunkt and Status. The child is read and written through
 * the base GetElement and SetElement, and a static table built once maps child names to CLR types
 * for the LINQ to XSD runtime. The class also implements IOppfLegemiddel. A handful of read-only
 * members at the end re-expose existing values under that interface's names without storing
 * anything of their own. Unlike the sibling types, it has no conversion from a deprecated version.
 */
namespace FM.Common.DataModel.M30.V2013_10_08 {
	
	
	public class OppfLegemiddelpakning : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, global::Xml.Schema.Linq.IXMetaData, IOppfLegemiddel {
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Casts the instance of <see cref="T:System.Xml.Linq.XElement"/> to <b>OppfLegemiddelpakning</b>. If the element is not associated with a schema of type <b>OppfLegemiddelpakning</b>, the resulting instance will not be valid to the schema.
		/// </summary>
		public static explicit operator OppfLegemiddelpakning(global::System.Xml.Linq.XElement xe) {
			// Uses the same shared type manager that TypeManager reports.
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfLegemiddelpakning() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			// Runs once before first use. A duplicate key added by BuildElementDictionary would
			// throw here.
			BuildElementDictionary();
		}
		
		public OppfLegemiddelpakning() {
		}
		
		public global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning Legemiddelpakning {
			get {
				// This child lives in the forskrivning namespace, not the m30 one. The name here,
				// and its key in BuildElementDictionary, must keep that namespace or the lookups
				// will miss.
				return ((global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning)(base.GetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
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
				return global::System.Xml.Linq.XName.Get("OppfLegemiddelpakning", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
		
		public override global::Xml.Schema.Linq.XTypedElement Clone() {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning>(this);
		}
		
		private static void BuildElementDictionary() {
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
			// The only entry whose namespace differs from the other three.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(global::FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning));
		}
		
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return global::Xml.Schema.Linq.ContentModelEntity.Default;
		}
		
		#region MANUELL KODE

		/// <summary>
		/// Returns the same Legemiddelpakning object typed as ILegemiddel, and null when the child
		/// is absent.
		/// </summary>
		public ILegemiddel Legemiddel => Legemiddelpakning;

		/// <summary>
		/// Each of these members reads the underlying value on every call, so it always reflects
		/// the current XML.
		/// </summary>
		public global::System.DateTime FestDate => Tidspunkt;

		public Stds.CS FestStatus => Status;

		public string FestId => Id;

		#endregion
	}
}
