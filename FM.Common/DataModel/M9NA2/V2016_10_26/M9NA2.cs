/*
 * Maps one XML element to a typed object with an int child Antall followed by any number of
 * Reseptinfo children, reading and writing through the wrapped untyped element. The static
 * constructor fills a child-name-to-type table and a sequence content model, and the IXMetaData
 * members hand both to the type manager from the MsgHead namespace. Loading, parsing, saving,
 * cloning and conversion from XElement all delegate to FmTypedServices.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using System.IO;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.M9NA2.V2016_10_26 {
#pragma warning disable 1591

	public partial class M9NA2 : XTypedElement, IXMetaData {

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private XTypedList<Reseptinfo> ReseptinfoField;

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<XName, global::System.Type>();

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static ContentModelEntity contentModel;

		static M9NA2() {
			// Must run before any instance exists; Dictionary.Add throws on a repeated key, so
			// each child name may be registered only once.
			BuildElementDictionary();
            // The sequence fixes the child order: Antall first, then Reseptinfo.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
				new NamedContentModelEntity(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")),
				new NamedContentModelEntity(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"))});
		}

        public static explicit operator M9NA2(global::System.Xml.Linq.XElement xe) {
			// Uses the type manager instance from the MsgHead namespace imported above, the same
			// one TypeManager returns.
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<M9NA2>(xe, LinqToXsdTypeManager.Instance);
		}

		public M9NA2() {
		}

		public int Antall {
			get {
				// Parses the Antall child's text with the built-in xs:int datatype, so text "3"
				// yields 3.
				return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<int>(GetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
			set 
			{
				// Writes through the same int datatype, so the value is stored in its schema text
				// form.
				SetElement(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
			}
		}

		public global::System.Collections.Generic.IList<Reseptinfo> Reseptinfo {
			get {
				// Later reads return this same instance until the setter clears it.
				if ((this.ReseptinfoField == null)) {
					this.ReseptinfoField = new Xml.Schema.Linq.XTypedList<Reseptinfo>(this, LinqToXsdTypeManager.Instance, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
				}
				return this.ReseptinfoField;
			}
			set {
				// Null clears only the cached list reference here, and the next get builds a new
				// one.
				if ((value == null)) {
					this.ReseptinfoField = null;
				}
				else {
					if ((this.ReseptinfoField == null)) {
						// The first assignment builds the bound list from the items in value.
						this.ReseptinfoField = Xml.Schema.Linq.XTypedList<Reseptinfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"));
					}
					else {
						// An existing list is kept and SetList replaces its contents from value.
						FM.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.ReseptinfoField, value);
					}
				}
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<XName, global::System.Type> IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
			get {
				return XName.Get("M9NA2", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return LinqToXsdTypeManager.Instance;
			}
		}

		public void Save(string xmlFile) {
			// Writes only this element's XML through Untyped, with no surrounding document of its
			// own.
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
		}

		public void Save(TextWriter tw) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
		}

        public void Save(XmlWriter xmlWriter) {
			FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
		}

        public static M9NA2 Load(string xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA2>(xmlFile);
		}

        public static M9NA2 Load(TextReader xmlFile) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<M9NA2>(xmlFile);
		}

        public static M9NA2 Parse(string xml) {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<M9NA2>(xml);
		}

		public override XTypedElement Clone() {
			return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
		}

		private static void BuildElementDictionary() {
			localElementDictionary.Add(XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(int));
			localElementDictionary.Add(XName.Get("Reseptinfo", "http://www.kith.no/xmlstds/eresept/m9na2/2016-10-26"), typeof(Reseptinfo));
		}

		/// <summary>
		/// One shared sequence, built in the static constructor, serves every instance.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return contentModel;
		}
	}

#pragma warning restore 1591
}
