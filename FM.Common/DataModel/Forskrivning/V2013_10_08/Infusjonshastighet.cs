/*
 * Gives typed access to an Infusjonshastighet element with two children in sequence: Volum, read
 * as a PQ, and Tidsenhet, read as a CS. As with the dose types in this namespace, its static
 * constructor fills the child-name dictionary before building the content model. Getters cast the
 * child found by name, and setters pass the value to SetElement. DoseEtterBehov and
 * DoseFastTidspunkt reach this type through its explicit XElement operator when they read their
 * Infusjonshastighet child.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using Xml.Schema.Linq;
using Wrappers = Xml.Schema.Linq.Wrappers;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using CS = FM.Common.DataModel.Stds.CS;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    /// <summary>
    /// The namespace string is repeated in both properties, both dictionary entries, the content
    /// model and SchemaName, so all of them must change together.
    /// </summary>
    public class Infusjonshastighet : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// The conversion that the Infusjonshastighet properties of both dose types invoke with
        /// their cast. It delegates to FmTypedServices.ToXTypedElement with the shared type
        /// manager.
        /// </summary>
        public static explicit operator Infusjonshastighet(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Infusjonshastighet>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once. The dictionary is filled before the content model is built, and a second fill
        /// would throw on duplicate keys.
        /// </summary>
        static Infusjonshastighet()
        {
            BuildElementDictionary();
            // Two names in sequence, Volum before Tidsenhet. Each must also be a key in the
            // dictionary.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            );
        }
        public Infusjonshastighet() {
        }

        /// <summary>
        /// The getter casts the Volum XElement to PQ, and the setter stores the value under the
        /// same name.
        /// </summary>
        public PQ Volum
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// CS resolves through the using alias to FM.Common.DataModel.Stds.CS.
        /// </summary>
        public CS Tidsenhet
        {
            get {
                return ((CS)(base.GetElement(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get {
                return XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        /// <summary>
        /// Reports SchemaOrigin.Fragment, unlike the two dose types, which report XSD.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// The three Save overloads all write this.Untyped through FmTypedServices. They differ
        /// only in target.
        /// </summary>
        public void Save(string xmlFile) 
        {
            FmTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) 
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter) 
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse build the instance through FmTypedServices with this class as the type
        /// argument.
        /// </summary>
        public static Infusjonshastighet Load(string xmlFile)
        {
            return FmTypedServices.Load<Infusjonshastighet>(xmlFile);
        }

        public static Infusjonshastighet Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<Infusjonshastighet>(xmlFile);
        }

        public static Infusjonshastighet Parse(string xml) 
        {
            return FmTypedServices.Parse<Infusjonshastighet>(xml);
        }

        /// <summary>
        /// The copy is typed as XTypedElement, so callers cast it back to Infusjonshastighet.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Called only from the static constructor. It maps Volum to PQ and Tidsenhet to CS,
        /// matching the property types.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Volum", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Tidsenhet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(CS));
        }
        /// <summary>
        /// Assigned once in the static constructor and shared by every instance through
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
