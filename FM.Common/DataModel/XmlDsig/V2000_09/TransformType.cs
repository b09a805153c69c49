/*
 * Wraps an xmldsig Transform-style element: an Algorithm attribute handled as a URI, a list of
 * XPath string children, and wildcard content. The static constructor first fills a shared map
 * from the XPath element name to string, then builds a one-state validation machine. Both are
 * static, shared by all instances and handed out through IXMetaData. The XPath list is created
 * lazily over this element and the XPath element name, and is then kept in a cache field that the
 * setter replaces or clears.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
    using VALMEBEX = global::FM;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    
    
    /// <summary>
    ///Linq to Xsd representation of TransformType.
    ///</summary>
    public class TransformType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cache for the XPath wrapper; null until the first read or non-null set, and reset to
        /// null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> XPathField;
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        ///Explicit conversion from XElement to TransformType.
        ///</summary>
        public static explicit operator TransformType(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<TransformType>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Static constructor that initializes the dictionary containing the global element set to the local element.
        ///At the same time, the FSM is initialized.
        ///</summary>
        static TransformType()
        {
            // BuildElementDictionary calls Dictionary.Add, which throws on a duplicate key, so it
            // relies on the static constructor running it once per type, before InitFSM and before
            // any instance reads the metadata.
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        ///Initializes a new instance of the VALMEBEX.Common.DataModel.XmlDsig.V2000_09.TransformType class.
        ///</summary>
        public TransformType()
        {
        }
        
        public IEnumerable<XElement> Any
        {
            get
            {
                return base.GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        public IList<string> XPath
        {
            get 
            {
                // Creates the wrapper on first access, so reading XPath never returns null, even
                // when the element has no XPath children.
                if ((this.XPathField == null))
                {
                    this.XPathField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.XPathField;
            }
            set
            {
                // Assigning null only drops the cached wrapper; the next get builds a new one over
                // this element.
                if ((value == null))
                {
                    this.XPathField = null;
                }
                else
                {
                    // With no wrapper yet, Initialize builds one from the given values. Otherwise
                    // SetList applies the values to the existing wrapper, and the field keeps
                    // pointing at the same list object.
                    if ((this.XPathField == null))
                    {
                        this.XPathField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.XPathField, value);
                    }
                }
            }
        }
        
        public System.Uri Algorithm
        {
            get 
            {
                // Only an unqualified Algorithm attribute matches, because the name has an empty
                // namespace; its value is parsed as xs:anyURI into a System.Uri.
                return FmTypedServices.ParseValue<System.Uri>(base.Attribute(XName.Get("Algorithm", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set 
            {
                base.SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("TransformType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Creates a deep copy of the current VALMEBEX.Common.DataModel.XmlDsig.V2000_09.TransformType object.
        ///</summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Maps the local XPath element name to string, using the same name as the XPath list
            // and the validation machine.
            localElementDictionary.Add(XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
        }

        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }
        
        private static void InitFSM()
        {
            Dictionary<int, Transitions> transitions = new Dictionary<int, Transitions>();
            // State 1 is the start state and the only accepting state, and it loops both on an
            // xmldsig XPath element and on any element outside the xmldsig namespace. So children
            // may come in any mix, order and count, including none; for example XPath, then a
            // foreign element, then XPath again validates.
            transitions.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(System.Xml.Linq.XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"), 1), new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
            validationStates = new FSM(1, new Set<int>(1), transitions);
        }
    }
}
#pragma warning restore 1591
