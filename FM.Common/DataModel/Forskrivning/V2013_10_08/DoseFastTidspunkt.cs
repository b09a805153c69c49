/*
 * Gives typed access to a DoseFastTidspunkt XML element in the 2013-10-08 forskrivning namespace,
 * with one property for each of its seven children. The static constructor fills the name-to-type
 * dictionary and then the sequence content model, once, and the explicit IXMetaData members expose
 * both to LINQ to XSD. Complex children (PQ, CS, Infusjonshastighet and FastDose) are cast from
 * the XElement found by name. Klokkeslett and GisEksakt are simple values, parsed and written with
 * built-in XML Schema datatypes. Persisting and copying go through FmTypedServices on the wrapped
 * XElement.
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
    /// Every member repeats the same namespace string. Renaming a child or the namespace means
    /// changing its property, its dictionary entry, its content-model entry and SchemaName
    /// together.
    /// </summary>
    public class DoseFastTidspunkt : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Maps each child name to its type. The two simple children map to DateTime and bool
        /// rather than to wrapper classes, in line with how their properties parse values instead
        /// of casting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        /// <summary>
        /// Used whenever code casts an XElement to DoseFastTidspunkt. It delegates to
        /// FmTypedServices.ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator DoseFastTidspunkt(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<DoseFastTidspunkt>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The field initializer has already created the dictionary before this body runs. Because
        /// Dictionary.Add throws on a duplicate key, the build must happen only here, once.
        /// </summary>
        static DoseFastTidspunkt()
        {
            BuildElementDictionary();
            // Declares the seven children as one sequence, in this order. The first three names
            // match the first three children of DoseEtterBehov.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))
            );
        }
        public DoseFastTidspunkt() {
        }
        public PQ Mengde
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public PQ Intervall
        {
            get {
                return ((PQ)(base.GetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        public Infusjonshastighet Infusjonshastighet
        {
            get {
                return ((Infusjonshastighet)(base.GetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// The value is read as xs:time. GetElement supplies the child XElement, and ParseValue
        /// turns its text into a DateTime using the built-in Time datatype. The setter writes with
        /// that same datatype, so the stored text keeps the xs:time form.
        /// </summary>
        public Nullable<DateTime> Klokkeslett
        {
            get {
            	XElement e = base.GetElement(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                
                // A missing element becomes null rather than a default DateTime, which is why the
                // property is Nullable.
                if (e == null){
                    return null;
                }
                
                return FmTypedServices.ParseValue<DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype);
            }
            set {
            	base.SetElement(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Time).Datatype);
            }
        }
        
        /// <summary>
        /// CS resolves through the using alias to FM.Common.DataModel.Stds.CS, even if another CS
        /// type were in scope.
        /// </summary>
        public CS Tidsomrade
        {
            get {
                return ((CS)(base.GetElement(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        
        /// <summary>
        /// A plain bool, not Nullable. The getter passes whatever GetElement returns straight to
        /// ParseValue with the Boolean datatype and makes no null check of its own, so the result
        /// for a missing element is decided by ParseValue.
        /// </summary>
        public bool GisEksakt
        {
            get {
                return FmTypedServices.ParseValue<bool>(base.GetElement(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set {
            	// Writes with the xs:boolean datatype, the same one the getter parses with.
            	base.SetElement(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Cast from the found XElement to FastDose, in the same way as the other complex children.
        /// </summary>
        public FastDose FastDose
        {
            get {
                return ((FastDose)(base.GetElement(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set {
                base.SetElement(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Returns the shared static dictionary itself, so a change made through it affects every
        /// instance.
        /// </summary>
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
                return XName.Get("DoseFastTidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        /// <summary>
        /// Reports SchemaOrigin.XSD, like DoseEtterBehov, while Infusjonshastighet reports
        /// Fragment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get {
                return SchemaOrigin.XSD;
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
        /// Each Save overload writes this.Untyped, the underlying XElement, through
        /// FmTypedServices. They differ only in target: a path, a TextWriter or an XmlWriter.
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
        /// Load and Parse create the instance through FmTypedServices with this class as the type
        /// argument, reading from a path, a TextReader or an XML string.
        /// </summary>
        public static DoseFastTidspunkt Load(string xmlFile)
        {
            return FmTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<DoseFastTidspunkt>(xmlFile);
        }

        public static DoseFastTidspunkt Parse(string xml) 
        {
            return FmTypedServices.Parse<DoseFastTidspunkt>(xml);
        }

        /// <summary>
        /// The copy is typed as the base XTypedElement, so callers cast it back to
        /// DoseFastTidspunkt.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// Seven Add calls, one per content-model entry. The DateTime and bool values match the two
        /// properties that parse text rather than cast to wrappers.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Infusjonshastighet));
            localElementDictionary.Add(XName.Get("Klokkeslett", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Tidsomrade", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(CS));
            localElementDictionary.Add(XName.Get("GisEksakt", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(bool));
            localElementDictionary.Add(XName.Get("FastDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FastDose));
        }
        /// <summary>
        /// Assigned once in the static constructor and returned to LINQ to XSD by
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
