/*
 * Typed wrappers for three elements of the msghead 2006-05-24 XML namespace, built on the LINQ to
 * XSD XTypedElement base and its IXMetaData interface. TeleCom reads and writes a TypeTelecom
 * child and a TeleAddress child by qualified name, and hands the base a static name-to-type
 * dictionary and a sequence content model. URL carries one "V" attribute parsed as xs:anyURI.
 * Content admits any child elements, checked by a one-state automaton. Each type is cast from an
 * XElement and cloned through FmTypedServices with the same namespace type manager.
 */
namespace FM.Common.DataModel.MsgHead.V2006_05_24 {
	using System;
	using Xml.Schema.Linq;
	
	
	public class TeleCom : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		
		/// <summary>
		/// Wraps an existing XElement as a TeleCom through FmTypedServices, resolving child types
		/// with this namespace's type manager.
		/// </summary>
		public static explicit operator TeleCom(global::System.Xml.Linq.XElement xe) {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<TeleCom>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		#region metadata
		/// <summary>
		/// Static and shared by every instance, so it is filled once, by the static constructor.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
		
		/// <summary>
		/// Declares TypeTelecom followed by TeleAddress, and reaches the base class through
		/// GetContentModel.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
		
		// static constructor, sets up local elements and attributes dictionaries
		// and the content model. Content model is a hierarchical model that models
		// every possible valid content option.
		static TeleCom() {
			localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
			// The dictionary must exist before BuildElementDictionary adds to it. Dictionary.Add
			// throws on a repeated key, so the build runs only here, once per type.
			BuildElementDictionary();
			// The order of these two entries is the order the sequence model gives the children,
			// so swapping them changes the expected layout.
			contentModel =  new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/msghead/2006-05-24")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/msghead/2006-05-24"))});
}
		#endregion
		
		// default constructor -generates <TeleCom xmlns="http://www.kith.no/xmlstds/msghead/2006-05-24">
		public TeleCom() {}
		
		// Content Accessors
		public CS TypeTelecom {
			get {
				// Looks the child up by its namespace-qualified name. The cast to CS matches the
				// type registered for this name in BuildElementDictionary.
				return (CS)GetElement(global::System.Xml.Linq.XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		public URL TeleAddress {
			get {
				// Same lookup for TeleAddress. Its registered type is URL, so this cast and the
				// dictionary entry must change together.
				return (URL)GetElement(global::System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
			}
			set {
				SetElement(global::System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
			}
		}
		
		#region Interface defintion
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				return localElementDictionary;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// The local name and namespace must match the element's tag, or the type manager
				// cannot pair elements with this class.
				return global::System.Xml.Linq.XName.Get("TeleCom", "http://www.kith.no/xmlstds/msghead/2006-05-24");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.DefaultSchema;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		#endregion
        public override XTypedElement Clone()
        {
            // Copies through FmTypedServices typed as TeleCom, so the clone keeps this class and
            // its accessors.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<TeleCom>(this);
        }
        
		#region Helper methods for content model and begin/end events
        private static void BuildElementDictionary() {
            // These keys must use the same names and namespace as the accessors and the content
            // model, or typed lookup of the children fails.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TypeTelecom", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(CS));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TeleAddress", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(URL));
        }
        
		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			return contentModel;
		}
		
		#endregion

        /// <summary>
        /// Passes only when a non-blank address is present and the type matches an entry in
        /// CodingSystems.TeleCom.All.
        /// </summary>
        public bool IsValid()
        {
            bool hasAddress;
            // Any exception while reading TeleAddress or its V attribute, such as a failure
            // parsing the attribute text, is taken to mean no address rather than being thrown.
            try
            {
                // The conditions short-circuit left to right. A missing TeleAddress child, a
                // missing V, or V whose text is empty or only whitespace each give false.
                hasAddress = TeleAddress != null && TeleAddress.V != null && !string.IsNullOrWhiteSpace(TeleAddress.V.ToString());
            }
            catch (global::System.Exception)
            {
                hasAddress = false;
            }
            // Reading TypeTelecom sits outside the try, so an exception from it reaches the
            // caller. When hasAddress is false, && stops before TypeTelecom is read. Otherwise
            // TypeTelecom.V is compared with == against the V of each entry, and the first match
            // ends the search.
            return hasAddress && TypeTelecom != null && global::System.Linq.Enumerable.Any<CodedString>(CodingSystems.TeleCom.All, t => t.V == TypeTelecom.V);
        }
	}
	
	/// <summary>
	/// Has no child content; its only data is the V attribute.
	/// </summary>
	public class URL : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
		
		public static explicit operator URL(global::System.Xml.Linq.XElement xe) {
			return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<URL>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
		}
		
		// default constructor -generates <URL xmlns="http://www.kith.no/xmlstds/msghead/2006-05-24">
		public URL() {}
		
		// Attribute Accessors
		public global::System.Uri V {
			get {
				// Reads the unqualified "V" attribute, in the empty namespace, and parses its text
				// with the built-in xs:anyURI datatype into a Uri.
				return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<global::System.Uri>(Attribute(global::System.Xml.Linq.XName.Get("V", "")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}
			set {
				// Writes through the same anyURI datatype the getter parses with, so a written
				// value can be read back by V.
				SetAttribute(global::System.Xml.Linq.XName.Get("V", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}
		}
		
		#region Interface defintion
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				return global::System.Xml.Linq.XName.Get("URL", "http://www.kith.no/xmlstds/msghead/2006-05-24");
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.DefaultSchema;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
			}
		}
		#endregion
        public override XTypedElement Clone()
        {
            // Clones typed as URL, in the same way as TeleCom.Clone.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<URL>(this);
        }

        #region Helper methods for content model and begin/end events
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The default content model declares no child elements for URL.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
        #endregion
    }

    /// <summary>
    /// Has no typed child accessors. Its children are reached only through the Any wildcard, and
    /// the validation automaton checks them.
    /// </summary>
    public class Content : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Static automaton shared by all Content instances, built once by InitFSM from the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.FSM validationStates;

        public static explicit operator Content(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Content>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        #region metadata
        static Content()
        {
            InitFSM();
        }
        #endregion

        // default constructor -generates <Content xmlns="http://www.kith.no/xmlstds/msghead/2006-05-24">
        public Content() { }

        // Wild Card Accessors
        public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any
        {
            get
            {
                // Returns the child elements that match the default wildcard, as untyped
                // XElements.
                return GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }

        #region Interface defintion

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.DefaultSchema;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
        public override XTypedElement Clone()
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<Content>(this);
        }

        #region Helper methods for content model and begin/end events
        /// <summary>
        /// Returns the shared automaton built by InitFSM, not a new one per call.
        /// </summary>
        global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }

        private static void InitFSM()
        {
            global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> transitions = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
            // State 1 loops back to itself on any element, which the "##any" wildcard allows, so
            // any number of arbitrary children can follow one another.
            transitions.Add(1, new Transitions(new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##any",
                        "http://www.kith.no/xmlstds/msghead/2006-05-24"), 1)));
            // State 1 is both the start state and the only accepting state. Content with no
            // children therefore ends in an accepting state, and so does any run of wildcard
            // matches.
            validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new[] { 1 }), transitions);
        }
        #endregion
    }
}
