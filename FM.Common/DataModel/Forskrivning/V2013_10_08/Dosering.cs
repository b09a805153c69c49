/*
 * Wraps a Dosering XML element as a typed object whose properties read and write its child
 * elements directly. Starttidspunkt and Sluttidspunkt are TS values, and Doseringsregel is a
 * nested typed element. DoseFastTidspunkt and DoseEtterBehov are repeating children, each exposed
 * through a list wrapper that is built on first use. The static constructor fills a name-to-type
 * map, which the LinqToXsd runtime reads through IXMetaData to type each child. Conversion,
 * loading, parsing, saving and cloning all go through FmTypedServices with the type manager from
 * the MsgHead namespace.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08 {
	public class Dosering : XTypedElement, IXMetaData {
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<DoseFastTidspunkt> DoseFastTidspunktField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedList<DoseEtterBehov> DoseEtterBehovField;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary <XName, System.Type> localElementDictionary;
		
		/// <summary>
		/// Turns an untyped XElement into a Dosering through FmTypedServices, using the same type
		/// manager that IXMetaData.TypeManager reports.
		/// </summary>
		public static explicit operator Dosering(XElement xe) {
			return FmTypedServices.ToXTypedElement<Dosering>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// The dictionary must exist before BuildElementDictionary runs, because that method only
		/// calls Add on it; reversing the two steps would throw inside the type initializer.
		/// </summary>
		static Dosering() {
			localElementDictionary = new Dictionary<XName, System.Type>();
			BuildElementDictionary();
		}
		
		public Dosering() {
		}
		
		public FM.Common.DataModel.Stds.TS Starttidspunkt {
			get {
				// The base class returns the child element under this qualified name, and the cast
				// turns it into the TS wrapper.
				return ((FM.Common.DataModel.Stds.TS)(this.GetElement(XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set {
				this.SetElement(XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public FM.Common.DataModel.Stds.TS Sluttidspunkt {
			get {
				return ((FM.Common.DataModel.Stds.TS)(this.GetElement(XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set {
				this.SetElement(XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		public Doseringsregel Doseringsregel {
			get {
				return ((Doseringsregel)(this.GetElement(XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
			}
			set {
				this.SetElement(XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
			}
		}
		
		/// <summary>
		/// The getter creates the wrapper on first use, so a caller always gets a list bound to
		/// this element. Setting null discards the cached wrapper, and the next get builds a new
		/// one. A non-null value initializes a new wrapper from the given items, or hands them to
		/// FmTypedServices.SetList when a wrapper already exists.
		/// </summary>
		public IList<DoseFastTidspunkt> DoseFastTidspunkt {
			get {
				if ((DoseFastTidspunktField == null)) {
					DoseFastTidspunktField = new XTypedList<DoseFastTidspunkt>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				}
				return DoseFastTidspunktField;
			}
			set {
				if ((value == null)) {
					DoseFastTidspunktField = null;
				}
				else {
					if ((DoseFastTidspunktField == null)) {
						DoseFastTidspunktField = XTypedList<DoseFastTidspunkt>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
					}
					else {
						FmTypedServices.SetList(DoseFastTidspunktField, value);
					}
				}
			}
		}
		
		/// <summary>
		/// Same lazy build and three-way setter as DoseFastTidspunkt, with its own cached field and
		/// element name.
		/// </summary>
		public IList<DoseEtterBehov> DoseEtterBehov {
			get {
				if ((DoseEtterBehovField == null)) {
					DoseEtterBehovField = new XTypedList<DoseEtterBehov>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
				}
				return DoseEtterBehovField;
			}
			set {
				if ((value == null)) {
					DoseEtterBehovField = null;
				}
				else {
					if ((DoseEtterBehovField == null)) {
						DoseEtterBehovField = XTypedList<DoseEtterBehov>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
					}
					else {
						FmTypedServices.SetList(DoseEtterBehovField, value);
					}
				}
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
				return XName.Get("Dosering", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
		
		/// <summary>
		/// Every Save overload writes Untyped, the XElement behind this object, so changes made
		/// through the properties are what gets written.
		/// </summary>
		public void Save(String xmlFile) {
			FmTypedServices.Save(xmlFile, Untyped);
		}
		
		public void Save(System.IO.TextWriter tw) {
			FmTypedServices.Save(tw, Untyped);
		}
		
		public void Save(XmlWriter xmlWriter) {
			FmTypedServices.Save(xmlWriter, Untyped);
		}
		
		public static Dosering Load(String xmlFile) {
			return FmTypedServices.Load<Dosering>(xmlFile);
		}
		
		public static Dosering Load(System.IO.TextReader xmlFile) {
			return FmTypedServices.Load<Dosering>(xmlFile);
		}
		
		public static Dosering Parse(String xml) {
			return FmTypedServices.Parse<Dosering>(xml);
		}
		
		public override XTypedElement Clone() {
			return FmTypedServices.CloneXTypedElement<Dosering>(this);
		}
		
		
		/// <summary>
		/// Each child name is added once; Dictionary.Add throws on a duplicate key, so a repeated
		/// name here would fail the static constructor.
		/// </summary>
		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("Starttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.TS));
			localElementDictionary.Add(XName.Get("Sluttidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.TS));
			localElementDictionary.Add(XName.Get("Doseringsregel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Doseringsregel));
			localElementDictionary.Add(XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(DoseFastTidspunkt));
			localElementDictionary.Add(XName.Get("DoseEtterBehov", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(DoseEtterBehov));
		}
		/// <summary>
		/// Unlike Doseringsregel and Refusjon, this type declares no sequence of children and
		/// returns the default content model.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
	}
}
