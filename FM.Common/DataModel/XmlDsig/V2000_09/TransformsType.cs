/*
 * Wraps an xmldsig Transforms-style element whose content is a sequence of Transform children,
 * exposed as a typed list. The static constructor fills a shared map from the Transform element
 * name to the Transform class, then builds a sequence content model that names that element. Both
 * are static and handed out through IXMetaData. Unlike the Transform and DigestMethod types, this
 * type describes its content for validation with a content model rather than a state machine.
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
    ///Linq to Xsd representation of Transforms.
    ///</summary>
    public class TransformsType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cache for the typed Transform list; null until the first read or non-null set, and reset
        /// to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XTypedList<Transform> TransformField;
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit conversion from XElement to TransformsType.
        ///</summary>
        public static explicit operator TransformsType(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<TransformsType>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Static constructor that initializes the dictionary containing the global element set to the local element.
        ///At the same time, the ContentModel is initialized.
        ///</summary>
        static TransformsType()
        {
            // Dictionary.Add throws on a duplicate key, so the map must be filled exactly once;
            // the static constructor does this before any instance can read
            // LocalElementsDictionary.
            BuildElementDictionary();
            // A sequence with a single named entry for the xmldsig Transform element; no other
            // child element is named in it.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        ///Initializes a new instance of the VALMEBEX.Common.DataModel.XmlDsig.V2000_09.TransformsType class.
        ///</summary>
        public TransformsType()
        {
        }
        public IList<Transform> Transform
        {
            get 
            {
                // Built on first read with the shared type manager, so the getter never returns
                // null and yields the Transform children as typed Transform objects.
                if ((this.TransformField == null))
                {
                    this.TransformField = new XTypedList<Transform>(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.TransformField;
            }
            set
            {
                // Assigning null only drops the cached list; the next get builds a fresh one over
                // this element.
                if ((value == null))
                {
                    this.TransformField = null;
                }
                else
                {
                    // With no list yet, Initialize builds one from the given values. Otherwise
                    // SetList applies them to the existing list, so the field keeps the same list
                    // object.
                    if ((this.TransformField == null))
                    {
                        this.TransformField = XTypedList<Transform>.Initialize(this, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        VALMEBEX.Common.DataModel.FmTypedParsing.FmTypedServices.SetList(this.TransformField, value);
                    }
                }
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
                return XName.Get("TransformsType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XmlDsig;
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
        ///Creates a deep copy of the current VALMEBEX.Common.DataModel.XmlDsig.V2000_09.TransformsType object.
        ///</summary>
        public override XTypedElement Clone()
        {
            // The result is typed as the base XTypedElement, so callers must cast it back to
            // TransformsType.
            return FmTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Ties the xmldsig Transform element name to the Transform class, matching the element
            // type used by the typed list and the content model.
            localElementDictionary.Add(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(Transform));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
