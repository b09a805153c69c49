/*
 * Wraps one m254 Rolle element as a typed object whose properties read and write its children by
 * qualified name. The static constructor and a static field initializer build two pieces of shared
 * metadata once per process: a name-to-type dictionary and an ordered content model. The
 * IXMetaData members hand both to the XTypedElement machinery along with the schema name and type
 * manager. Conversion, loading, parsing, saving and cloning all go through FmTypedServices with
 * the MsgHead type manager, so that manager must map the m254 Helseperson and Organisasjon types.
 */
using Xml.Schema.Linq;
namespace FM.Common.DataModel.M254.V2013_10_08
{
    /// <summary>
    /// A role entry: a role code, plus the health person or organisation that fills it.
    /// </summary>
    public class Rolle : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Static and shared by every Rolle instance. It stays null until the static constructor
        /// assigns it, and no instance code ever replaces it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Wraps the given element using the same MsgHead manager that IXMetaData.TypeManager
        /// reports, so a cast and a load resolve the children to the same classes.
        /// </summary>
        public static explicit operator Rolle(System.Xml.Linq.XElement xe) { return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<Rolle>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance); }
        /// <summary>
        /// Creating the dictionary must come before BuildElementDictionary, which adds straight
        /// into the field. In the other order the type initializer would throw and every later use
        /// of Rolle would fail with TypeInitializationException.
        /// </summary>
        static Rolle()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        public Rolle()
        : base()
        {
        }
        /// <summary>
        /// Named Rolle1 because a member cannot share its class name. It still reads the child
        /// element named Rolle, which is also this class's own element name.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Rolle1
        {
            get
            {
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Helseperson and Organisasjon are separate children. Nothing here stops both from being
        /// set at once, or neither.
        /// </summary>
        public global::FM.Common.DataModel.M254.V2013_10_08.Helseperson Helseperson
        {
            get
            {
                // The cast succeeds only if the type manager maps the m254 Helseperson name to
                // this class.
                return ((global::FM.Common.DataModel.M254.V2013_10_08.Helseperson)(this.GetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        public global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon Organisasjon
        {
            get
            {
                return ((global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon)(this.GetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));
            }

            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), value);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // This is the same local name and namespace as the Rolle1 child. Here it names
                // this element itself, while inside the dictionary it keys the CS child.
                return System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08");
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element origin marks Rolle as a global schema element, so Load and Parse can
                // treat it as a document root.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Must stay the same instance that the explicit operator passes in, or casting and
                // metadata lookup could resolve children differently.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }


        #region Load and Save Methods
        public void Save(string xmlFile)
        {
            // Saves the underlying XElement, so every change made through the typed properties is
            // already in what gets written.
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.Rolle Load(string xmlFile)
        {
            // The fully qualified type argument picks this m254 Rolle and not the m253 class of
            // the same simple name.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.Rolle Load(System.IO.TextReader xmlFile)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>(xmlFile);
        }

        public static global::FM.Common.DataModel.M254.V2013_10_08.Rolle Parse(string xml)
        {
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>(xml);
        }
        #endregion

        public override XTypedElement Clone()
        {
            // The generic argument makes the copy come back as an m254 Rolle, not just an
            // XTypedElement.
            return global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<global::FM.Common.DataModel.M254.V2013_10_08.Rolle>(this);
        }

        private static void BuildElementDictionary()
        {
            // The child named Rolle is a CS code, not a nested Rolle. The dictionary tells the two
            // apart by the containing type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Helseperson and Organisasjon are typed from this m254 namespace, matching their
            // property types.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.M254.V2013_10_08.Helseperson));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"), typeof(global::FM.Common.DataModel.M254.V2013_10_08.Organisasjon));
        }

        /// <summary>
        /// Static field initializers run before the static constructor body, so this model is built
        /// first. That order is harmless here because the model only lists names and never reads
        /// the dictionary.
        /// </summary>
        private static readonly ContentModelEntity contentModel = new SequenceContentModelEntity(new NamedContentModelEntity(System.Xml.Linq.XName.Get("Rolle", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), new ChoiceContentModelEntity(new NamedContentModelEntity(System.Xml.Linq.XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08")), new NamedContentModelEntity(System.Xml.Linq.XName.Get("Organisasjon", "http://www.kith.no/xmlstds/eresept/m254/2013-10-08"))));

        /// <summary>
        /// The sequence gives the schema order for placing new children: the role code first,
        /// then the health person or organisation.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the one shared model, so every instance reports the same child order.
            return contentModel;
        }
    }
}
