/*
 * Select and ToList in the conversion constructor come from this namespace. The class is a typed
 * view over an m30 element that carries an Info child and a repeating Element child, on top of the
 * inherited Id, Tidspunkt and Status. Single children go through the base GetElement and
 * SetElement. The repeating child goes through a lazily created XTypedList bound to this instance,
 * so list edits act on the underlying XML. A static table built once maps each child name to its
 * CLR type. The conversion constructor rebuilds each list entry from the deprecated V2011_01_01
 * type.
 */
using System.Linq;

namespace FM.Common.DataModel.M30.V2013_10_08 {
	
	
	public class OppfKodeverk : FM.Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest, global::Xml.Schema.Linq.IXMetaData {
		/// <summary>
		/// Cached list view over the Element children. It stays null until the getter or setter
		/// first needs it, and a null assignment to Element resets it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private global::Xml.Schema.Linq.XTypedList<Element> ElementField;
		
		/// <summary>
		/// Static table shared by all instances, filled once in the static constructor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Casts the instance of <see cref="T:System.Xml.Linq.XElement"/> to <b>OppfKodeverk</b>. If the element is not associated with a schema of type <b>OppfKodeverk</b>, the resulting instance will not be valid to the schema.
		/// </summary>
		public static explicit operator OppfKodeverk(global::System.Xml.Linq.XElement xe) {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfKodeverk>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		static OppfKodeverk() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			// Runs before first use, so the table exists before any instance exposes it. A
			// duplicate key in BuildElementDictionary would throw here.
			BuildElementDictionary();
		}
		
		public OppfKodeverk() {
		}
		
		public global::FM.Common.DataModel.M30.V2013_10_08.Info Info {
			get {
				// Reads the single Info child by its qualified name. The name must match the key
				// in BuildElementDictionary.
				return ((global::FM.Common.DataModel.M30.V2013_10_08.Info)(base.GetElement(global::System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
			}
			set {
				base.SetElement(global::System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
			}
		}
		
		public global::System.Collections.Generic.IList<global::FM.Common.DataModel.M30.V2013_10_08.Element> Element {
			get {
				// Creates the list view on first read, bound to this instance, the shared type
				// manager and the Element name. Later reads return the same object.
				if ((ElementField == null)) {
					ElementField = new global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.V2013_10_08.Element>(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
				}
				return ElementField;
			}
			set {
				// Assigning null only drops the cached view. The next read creates a fresh view
				// over whatever Element children remain in the XML.
				if ((value == null)) {
					ElementField = null;
				}
				else {
					// With no view yet, XTypedList.Initialize builds one from the given items.
					// Otherwise FmTypedServices.SetList reuses the existing view, so references to
					// it taken earlier stay valid.
					if ((ElementField == null)) {
						ElementField = global::Xml.Schema.Linq.XTypedList<FM.Common.DataModel.M30.V2013_10_08.Element>.Initialize(this, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"));
					}
					else {
						global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.ElementField, value);
					}
				}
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
				return global::System.Xml.Linq.XName.Get("OppfKodeverk", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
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
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M30.V2013_10_08.OppfKodeverk>(this);
		}
		
		/// <summary>
		/// Covers the inherited Id, Tidspunkt and Status elements and the local Info and Element
		/// children, five entries in all.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(string));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::System.DateTime));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Info", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Info));
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Element", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(FM.Common.DataModel.M30.V2013_10_08.Element));
		}
		
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return global::Xml.Schema.Linq.ContentModelEntity.Default;
		}

		#region MANUELL KODE

		/// <summary>
		/// The argument must not be null, since its members are read straight away.
		/// </summary>
		public OppfKodeverk(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfKodeverk oppfKodeverk)
		{
			Id = oppfKodeverk.Id;
			Tidspunkt = oppfKodeverk.Tidspunkt;
			Status = oppfKodeverk.Status;
			Info = oppfKodeverk.Info;
			// Each old entry is wrapped by the Element constructor. ToList materializes the
			// result, so the setter receives a finished list. On a new instance ElementField is
			// still null, so the Initialize branch runs; for example, three old entries become
			// three new Element children. A null source list would make Select throw
			// ArgumentNullException.
			Element = oppfKodeverk.Element.Select(x => new Element(x)).ToList();
		}

		public static implicit operator OppfKodeverk(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.OppfKodeverk oppfKodeverk)
		{
			// Null maps to null; any other value goes through the copying constructor.
			return oppfKodeverk == null ? null : new OppfKodeverk(oppfKodeverk);
		}
		#endregion
	}
}
