/*
 * Wraps one XML element from the eresept m30 2013-10-08 namespace whose only child is an Atc
 * element of type CV, giving typed get and set access over the underlying XElement. The static
 * constructor fills the shared name-to-type map and the one-entry sequence content model. The
 * IXMetaData members hand these to the LinqToXsdTypeManager instance from MsgHead V2006_05_24.
 * Instances come from casting an XElement, from Load or Parse, or from converting the DEPRECATED
 * V2011_01_01 class of the same name. They are written out through the Save overloads.
 */
namespace FM.Common.DataModel.M30.V2013_10_08
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Linq", "4.0.30319.146")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.kith.no/xmlstds/eresept/m30/2013-10-08")]
    public partial class InteraksjonIkkeVurdert : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name to its CLR type. It is shared by all instances and filled
        /// once by the static constructor, so it holds exactly one entry: Atc to CV.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the allowed children as an ordered sequence, here a single Atc entry, and is
        /// returned unchanged by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as this type through FmTypedServices, passing the same type
        /// manager instance that TypeManager reports.
        /// </summary>
        public static explicit operator InteraksjonIkkeVurdert(global::System.Xml.Linq.XElement xe)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<InteraksjonIkkeVurdert>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static InteraksjonIkkeVurdert()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it. Reversing these two lines would throw a NullReferenceException
            // during type initialization.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))});
        }
        
        /// <summary>
        /// Declared explicitly because the conversion constructor below would otherwise remove the
        /// implicit parameterless constructor, and new InteraksjonIkkeVurdert() would no longer
        /// compile.
        /// </summary>
        public InteraksjonIkkeVurdert()
        {
        }
        
        public global::FM.Common.DataModel.Stds.CV Atc
        {
            get
            {
                // Reads the Atc child and turns the XElement into a CV through CV's explicit
                // conversion. The name and namespace here must match the ones in the content model
                // and the dictionary, or the lookup finds nothing.
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"))));
            }
            set
            {
                this.SetElement(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                return global::System.Xml.Linq.XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                return global::Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying untyped XElement, so the output is the XML tree this object wraps,
        /// not a separate serialization of its properties.
        /// </summary>
        public void Save(string xmlFile)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse read XML through FmTypedServices and return it typed as this class.
        /// </summary>
        public static InteraksjonIkkeVurdert Load(string xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }
        
        public static InteraksjonIkkeVurdert Load(global::System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }
        
        public static InteraksjonIkkeVurdert Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<InteraksjonIkkeVurdert>(xml);
        }
        
        /// <summary>
        /// Copies through FmTypedServices.CloneXTypedElement instead of the base implementation.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Copies Atc from the DEPRECATED V2011_01_01 element. The argument must not be null, since
        /// its Atc is read without a check.
        /// </summary>
        public InteraksjonIkkeVurdert(DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert interaksjonIkkeVurdert)
        {
            this.Atc = interaksjonIkkeVurdert.Atc;
        }

        /// <summary>
        /// Null-safe entry point for the conversion: null in gives null out, and anything else goes
        /// through the constructor. This lets an older instance be assigned wherever this type is
        /// expected.
        /// </summary>
        public static implicit operator InteraksjonIkkeVurdert(DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert interaksjonIkkeVurdert)
        {
            return interaksjonIkkeVurdert != null ? new InteraksjonIkkeVurdert(interaksjonIkkeVurdert) : null;
        }
    }
}
