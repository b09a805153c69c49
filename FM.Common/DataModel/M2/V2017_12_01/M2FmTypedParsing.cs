/*
 * Gives typed read and write access to the ReseptklasseAB, SoknadNaringsmiddel and
 * GyldigForskriver elements of the M2 2017-12-01 namespace by wrapping an XElement through the
 * Xml.Schema.Linq XTypedElement base. Each class fills two static objects once in its static
 * constructor: a map from child element name to CLR type, and a sequence content model. The
 * library reads both through the explicit IXMetaData members. Properties reach children through
 * GetElement and SetElement, keyed by the same qualified names, and repeating children go through
 * a lazily created XTypedList. Conversion, loading, parsing, saving and cloning all delegate to
 * FmTypedServices, using the LinqToXsdTypeManager instance from the MsgHead V2006_05_24 namespace.
 */
namespace FM.Common.DataModel.M2.V2017_12_01 {

	/// <summary>
	/// Typed view of a ReseptklasseAB element with four single children and a repeating list of
	/// GyldigForskriver items, the third class below.
	/// </summary>
	public class ReseptklasseAB : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Xml.Schema.Linq.XTypedList<M2.V2017_12_01.GyldigForskriver> GyldigForskriverField;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		/// <summary>
		/// Wraps an existing XElement as a ReseptklasseAB through FmTypedServices.ToXTypedElement.
		/// It passes the same type manager that IXMetaData.TypeManager returns, so a cast and the
		/// metadata agree on one manager.
		/// </summary>
		public static explicit operator ReseptklasseAB(System.Xml.Linq.XElement xe){
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M2.V2017_12_01.ReseptklasseAB>( xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Runs once, before the type is first used. The dictionary must exist before
		/// BuildElementDictionary adds to it, or the Add calls meet a null field. Because
		/// Dictionary.Add throws on a repeated key, a duplicated name would make the whole type
		/// fail to initialise.
		/// </summary>
		static ReseptklasseAB(){
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			// Expected order is HoyesteDogndose, Behandlingsplan, AvhengihetsfareVurdert,
			// Smerteanalyse, GyldigForskriver. When a child is added or renamed, change this list,
			// the dictionary and the property together, because all three spell the same qualified
			// names.
			contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] { new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("HoyesteDogndose", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Behandlingsplan", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Smerteanalyse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("GyldigForskriver", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")) });
		}
		public ReseptklasseAB() {
		}
		/// <summary>
		/// Reads the child by casting the result of GetElement for this name to PQ. The setter
		/// hands the value to SetElement under the identical name.
		/// </summary>
		public FM.Common.DataModel.Stds.PQ HoyesteDogndose {
			get {
				return (FM.Common.DataModel.Stds.PQ)this.GetElement(System.Xml.Linq.XName.Get("HoyesteDogndose", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("HoyesteDogndose", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// Behandlingsplan, AvhengihetsfareVurdert and Smerteanalyse follow the same get-and-cast,
		/// set-by-name pattern, all typed as CS. The name and namespace in each getter and setter
		/// must match the dictionary entry exactly.
		/// </summary>
		public FM.Common.DataModel.Stds.CS Behandlingsplan {
			get {
				return (FM.Common.DataModel.Stds.CS)this.GetElement(System.Xml.Linq.XName.Get("Behandlingsplan", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Behandlingsplan", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		public FM.Common.DataModel.Stds.CS AvhengihetsfareVurdert {
			get {
				return (FM.Common.DataModel.Stds.CS)this.GetElement(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		public FM.Common.DataModel.Stds.CS Smerteanalyse {
			get {
				return (FM.Common.DataModel.Stds.CS)this.GetElement(System.Xml.Linq.XName.Get("Smerteanalyse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Smerteanalyse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// Exposes the repeating child as an IList backed by an XTypedList bound to this instance
		/// and to the GyldigForskriver name, instead of a detached copy held in a field.
		/// </summary>
		public System.Collections.Generic.IList<M2.V2017_12_01.GyldigForskriver> GyldigForskriver {
			get {
				// The wrapper is built lazily on first read, and later reads return that same
				// cached wrapper.
				if ((GyldigForskriverField == null)) {
					GyldigForskriverField = new Xml.Schema.Linq.XTypedList<M2.V2017_12_01.GyldigForskriver>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("GyldigForskriver", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
				}
				return GyldigForskriverField;
			}
			set {
				// Assigning null only clears the cached wrapper; the next read builds a fresh
				// wrapper bound to this element.
				if ((value == null)) {
					GyldigForskriverField = null;
				}
				else {
					// With no wrapper yet, Initialize builds one from the supplied items;
					// otherwise SetList loads them into the existing wrapper. For example,
					// assigning a two-item list to a new instance takes the Initialize path, and
					// assigning another list later takes the SetList path.
					if ((GyldigForskriverField == null)) {
						GyldigForskriverField = Xml.Schema.Linq.XTypedList<M2.V2017_12_01.GyldigForskriver>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("GyldigForskriver", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
					}
					else {
						FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(GyldigForskriverField , value);
					}
				}
			}
		}
		/// <summary>
		/// The explicit IXMetaData members are hidden from the public surface and the debugger.
		/// They return the static dictionary and model, so every instance reports the same objects.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return System.Xml.Linq.XName.Get("ReseptklasseAB", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		/// <summary>
		/// The three Save overloads pass the underlying Untyped element to FmTypedServices.Save,
		/// targeting a file path, a TextWriter or an XmlWriter.
		/// </summary>
		public void Save(string xmlFile) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		public void Save(System.IO.TextWriter tw) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		public void Save(System.Xml.XmlWriter xmlWriter) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		/// <summary>
		/// Load and Parse produce a ReseptklasseAB from a file path, a TextReader or an XML string;
		/// the generic argument fixes the returned type.
		/// </summary>
		public static M2.V2017_12_01.ReseptklasseAB Load(string xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.ReseptklasseAB>(xmlFile);
		}
		public static M2.V2017_12_01.ReseptklasseAB Load(System.IO.TextReader xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.ReseptklasseAB>(xmlFile);
		}
		public static M2.V2017_12_01.ReseptklasseAB Parse(string xml) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M2.V2017_12_01.ReseptklasseAB>(xml);
		}
		/// <summary>
		/// Returns an XTypedElement, as the base signature requires, produced by CloneXTypedElement
		/// with ReseptklasseAB as its type argument.
		/// </summary>
		public override Xml.Schema.Linq.XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M2.V2017_12_01.ReseptklasseAB>(this);
		}
		/// <summary>
		/// Called only from the static constructor, after the dictionary exists. It maps
		/// HoyesteDogndose to PQ, the three coded children to CS, and the list items to
		/// GyldigForskriver, matching the casts in the properties.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(System.Xml.Linq.XName.Get("HoyesteDogndose", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.PQ));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Behandlingsplan", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("AvhengihetsfareVurdert", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Smerteanalyse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("GyldigForskriver", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(M2.V2017_12_01.GyldigForskriver));
		}
		/// <summary>
		/// Returns the sequence built in the static constructor, the same object for every
		/// instance.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return contentModel;
		}
	}

	/// <summary>
	/// Typed view of a SoknadNaringsmiddel element with seven children: coded values, two plain
	/// strings, a repeating TidligereBehandling list and a Yrkesskade child.
	/// </summary>
	public class SoknadNaringsmiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Xml.Schema.Linq.XTypedList<M2.V2017_12_01.TidligereBehandlingType> TidligereBehandlingField;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		public static explicit operator SoknadNaringsmiddel(System.Xml.Linq.XElement xe){
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M2.V2017_12_01.SoknadNaringsmiddel>( xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Same ordering rule as in ReseptklasseAB: create the dictionary, fill it, then build the
		/// model; a duplicate name in BuildElementDictionary would throw during type
		/// initialisation.
		/// </summary>
		static SoknadNaringsmiddel(){
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			// Expected order is KroniskSykdom, Varenavn, Beskrivelse, Produktgruppe, Begrunnelse,
			// TidligereBehandling, Yrkesskade. Keep it in step with the dictionary and the
			// property names.
			contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] { new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("KroniskSykdom", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varenavn", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Beskrivelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Produktgruppe", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Begrunnelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TidligereBehandling", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Yrkesskade", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")) });
		}
		public SoknadNaringsmiddel() {
		}
		/// <summary>
		/// Cast-based access typed as CS, following the pattern of the coded children in
		/// ReseptklasseAB.
		/// </summary>
		public FM.Common.DataModel.Stds.CS KroniskSykdom {
			get {
				return (FM.Common.DataModel.Stds.CS)this.GetElement(System.Xml.Linq.XName.Get("KroniskSykdom", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("KroniskSykdom", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// A plain string rather than a wrapper type. The getter converts the child's content with
		/// ParseValue against the built-in xs:string datatype, and the setter passes that same
		/// datatype to SetElement, so reads and writes agree on one datatype.
		/// </summary>
		public string Varenavn {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Varenavn", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(System.Xml.Linq.XName.Get("Varenavn", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), (object)value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Same string handling as Varenavn, under the Beskrivelse name.
		/// </summary>
		public string Beskrivelse {
			get {
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<string>(GetElement(System.Xml.Linq.XName.Get("Beskrivelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
			set {
				SetElement(System.Xml.Linq.XName.Get("Beskrivelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), (object)value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
			}
		}
		/// <summary>
		/// Produktgruppe and Begrunnelse cast to CV, unlike KroniskSykdom, which casts to CS; the
		/// dictionary records the same split, so a type change must be made in both places.
		/// </summary>
		public FM.Common.DataModel.Stds.CV Produktgruppe {
			get {
				return (FM.Common.DataModel.Stds.CV)this.GetElement(System.Xml.Linq.XName.Get("Produktgruppe", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Produktgruppe", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		public FM.Common.DataModel.Stds.CV Begrunnelse {
			get {
				return (FM.Common.DataModel.Stds.CV)this.GetElement(System.Xml.Linq.XName.Get("Begrunnelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Begrunnelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// Repeating child backed by an XTypedList bound to this instance, created lazily on first
		/// read just like GyldigForskriver in ReseptklasseAB.
		/// </summary>
		public System.Collections.Generic.IList<M2.V2017_12_01.TidligereBehandlingType> TidligereBehandling {
			get {
				if ((TidligereBehandlingField == null)) {
					TidligereBehandlingField = new Xml.Schema.Linq.XTypedList<M2.V2017_12_01.TidligereBehandlingType>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("TidligereBehandling", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
				}
				return TidligereBehandlingField;
			}
			set {
				// Null only drops the cached wrapper. A non-null list goes through Initialize when
				// no wrapper exists yet and through SetList when one does.
				if ((value == null)) {
					TidligereBehandlingField = null;
				}
				else {
					if ((TidligereBehandlingField == null)) {
						TidligereBehandlingField = Xml.Schema.Linq.XTypedList<M2.V2017_12_01.TidligereBehandlingType>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("TidligereBehandling", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
					}
					else {
						FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(TidligereBehandlingField , value);
					}
				}
			}
		}
		/// <summary>
		/// Single child typed as YrkesskadeType, a class in this same namespace rather than one of
		/// the Stds types used above; it is read by cast and written by name.
		/// </summary>
		public M2.V2017_12_01.YrkesskadeType Yrkesskade {
			get {
				return (M2.V2017_12_01.YrkesskadeType)this.GetElement(System.Xml.Linq.XName.Get("Yrkesskade", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Yrkesskade", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// The metadata members return the static map and model and the same type manager as the
		/// other classes, so this class is resolved through that one manager.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// Returns the element's own qualified name, in the same namespace as its seven
				// children.
				return System.Xml.Linq.XName.Get("SoknadNaringsmiddel", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		/// <summary>
		/// Saving writes the Untyped element through FmTypedServices; loading, parsing and cloning
		/// all name SoknadNaringsmiddel as the type argument, so their results are of this type.
		/// </summary>
		public void Save(string xmlFile) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		public void Save(System.IO.TextWriter tw) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		public void Save(System.Xml.XmlWriter xmlWriter) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		public static M2.V2017_12_01.SoknadNaringsmiddel Load(string xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.SoknadNaringsmiddel>(xmlFile);
		}
		public static M2.V2017_12_01.SoknadNaringsmiddel Load(System.IO.TextReader xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.SoknadNaringsmiddel>(xmlFile);
		}
		public static M2.V2017_12_01.SoknadNaringsmiddel Parse(string xml) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M2.V2017_12_01.SoknadNaringsmiddel>(xml);
		}
		public override Xml.Schema.Linq.XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M2.V2017_12_01.SoknadNaringsmiddel>(this);
		}
		/// <summary>
		/// Maps Varenavn and Beskrivelse to string, matching their ParseValue&lt;string&gt;
		/// getters; the other five names map to the types their properties cast to.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(System.Xml.Linq.XName.Get("KroniskSykdom", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CS));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Varenavn", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Beskrivelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(string));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Produktgruppe", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Begrunnelse", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(FM.Common.DataModel.Stds.CV));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBehandling", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(M2.V2017_12_01.TidligereBehandlingType));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Yrkesskade", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(M2.V2017_12_01.YrkesskadeType));
		}
		/// <summary>
		/// Returns the shared sequence built in the static constructor.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return contentModel;
		}
	}

	/// <summary>
	/// Typed view of a GyldigForskriver element, the item type of the ReseptklasseAB list. It has a
	/// Helseperson child followed by an Organisasjon child and no list field, so it keeps no
	/// per-instance state beyond the base element.
	/// </summary>
	public class GyldigForskriver : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static Xml.Schema.Linq.ContentModelEntity contentModel;
		/// <summary>
		/// Wraps an XElement through ToXTypedElement with the shared type manager, in the same way
		/// as the casts of the other two classes.
		/// </summary>
		public static explicit operator GyldigForskriver(System.Xml.Linq.XElement xe){
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M2.V2017_12_01.GyldigForskriver>( xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Creates the dictionary, fills it with its two entries, and then builds the two-step
		/// sequence; this order is required for the same reasons as in ReseptklasseAB.
		/// </summary>
		static GyldigForskriver(){
			localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
			BuildElementDictionary();
			contentModel =  new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] { new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Helseperson", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01")) });
		}
		public GyldigForskriver() {
		}
		/// <summary>
		/// Helseperson and Organisasjon are both read by cast and written through SetElement, typed
		/// as classes in this namespace and keyed by the same names the dictionary uses.
		/// </summary>
		public M2.V2017_12_01.Helseperson Helseperson {
			get {
				return (M2.V2017_12_01.Helseperson)this.GetElement(System.Xml.Linq.XName.Get("Helseperson", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Helseperson", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		public M2.V2017_12_01.Organisasjon Organisasjon {
			get {
				return (M2.V2017_12_01.Organisasjon)this.GetElement(System.Xml.Linq.XName.Get("Organisasjon", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"));
			}
			set {
				this.SetElement(System.Xml.Linq.XName.Get("Organisasjon", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), value);
			}
		}
		/// <summary>
		/// IXMetaData members return the static dictionary, the element's own name,
		/// SchemaOrigin.Element and the shared type manager.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return System.Xml.Linq.XName.Get("GyldigForskriver", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01");
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		/// <summary>
		/// The Save, Load, Parse and Clone members delegate to FmTypedServices exactly as in the
		/// other classes, with GyldigForskriver as the type argument.
		/// </summary>
		public void Save(string xmlFile) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
		}
		public void Save(System.IO.TextWriter tw) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
		}
		public void Save(System.Xml.XmlWriter xmlWriter) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
		}
		public static M2.V2017_12_01.GyldigForskriver Load(string xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.GyldigForskriver>(xmlFile);
		}
		public static M2.V2017_12_01.GyldigForskriver Load(System.IO.TextReader xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M2.V2017_12_01.GyldigForskriver>(xmlFile);
		}
		public static M2.V2017_12_01.GyldigForskriver Parse(string xml) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M2.V2017_12_01.GyldigForskriver>(xml);
		}
		public override Xml.Schema.Linq.XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<M2.V2017_12_01.GyldigForskriver>(this);
		}
		/// <summary>
		/// Called once from the static constructor. Each of the two names maps to the type its
		/// property casts to; a repeated name here would make Dictionary.Add throw.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(M2.V2017_12_01.Helseperson));
			localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", @"http://www.ehelse.no/xmlstds/eresept/m2/2017-12-01"), typeof(M2.V2017_12_01.Organisasjon));
		}
		/// <summary>
		/// Returns the shared two-child sequence, the same object for every instance.
		/// </summary>
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return contentModel;
		}
	}
}
