namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    using System;
    using System.Xml.Linq;
    
    
    /// <summary>
    /// No documentation available.
    /// </summary>
    public class Patient : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        public static explicit operator Patient(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as a Patient through the shared type manager, so the
            // typed view and the XElement refer to one tree.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Patient>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the Patient class.
        /// </summary>
        public Patient() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The name and namespace here are the schema identity of this type; they must
                // match the XML element name for loading and casting to map onto Patient.
                return XName.Get("Patient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Every type in this namespace reports the same type manager instance, so they
                // share one schema-to-type mapping.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        public void Save(string xmlFile) {
            // Saves the untyped XML tree underneath, so the output is exactly the current XML
            // content.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="tw">No documentation available.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlWriter">No documentation available.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Patient Load(string xmlFile) {
            // Loads from a file path and returns the typed wrapper over the loaded root element.
            return Xml.Schema.Linq.XTypedServices.Load<Patient>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Patient Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Patient>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xml">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Patient Parse(string xml) {
            // Parses from an XML string rather than from a file path.
            return Xml.Schema.Linq.XTypedServices.Parse<Patient>(xml);
        }
        
        /// <summary>
        /// Clone existing instance of Patient.
        /// </summary>
        /// <returns>Clone of Patient.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the clone as the base type, so callers must cast it back to Patient.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Patient declares no child elements here, so the default content model is returned and no
        /// element order is enforced.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// No documentation available.
    /// </summary>
    public class HealthcareProfessional : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary; instances must not
        /// add to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<XName, Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<XName, Type>();
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        /// <summary>
        /// No documentation available.
        /// </summary>
        public static explicit operator HealthcareProfessional(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as a HealthcareProfessional through the shared type
            // manager instead of copying it.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<HealthcareProfessional>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The static constructor fills the element dictionary before building the content model,
        /// so both are ready before any instance of this type is read or written through the typed
        /// metadata.
        /// </summary>
        static HealthcareProfessional() {
            BuildElementDictionary();
            // The content model is a sequence holding only RoleToPatient, so this element is
            // expected as the single ordered child of a HealthcareProfessional.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the HealthcareProfessional class.
        /// </summary>
        public HealthcareProfessional() {
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        public CV RoleToPatient {
            get {
                // The namespace must stay the same as the one in SchemaName and in the dictionary
                // entry; a different namespace would address a different child and the getter
                // would find nothing.
                return ((CV)(base.GetElement(XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
            }
            set {
                // Writes through the base SetElement so the change goes straight into the
                // underlying XML tree.
                base.SetElement(XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Must match the element name in exported files for loading and casting to resolve
                // to this class.
                return XName.Get("HealthcareProfessional", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        public void Save(string xmlFile) {
            // Writes the underlying XML, including the RoleToPatient child if it has been set.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="tw">No documentation available.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlWriter">No documentation available.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static HealthcareProfessional Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<HealthcareProfessional>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static HealthcareProfessional Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<HealthcareProfessional>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xml">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static HealthcareProfessional Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<HealthcareProfessional>(xml);
        }
        
        /// <summary>
        /// Clone existing instance of HealthcareProfessional.
        /// </summary>
        /// <returns>Clone of HealthcareProfessional.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone comes back as XTypedElement and must be cast to HealthcareProfessional.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once from the static constructor. Dictionary.Add throws on a duplicate key, so a
        /// second call would fail.
        /// </summary>
        private static void BuildElementDictionary() {
            // Maps the RoleToPatient child name to CV so that untyped XML read through the type
            // manager is wrapped as a CV. The name and namespace must match those used in the
            // RoleToPatient property, or the typed lookup will not find the child.
            localElementDictionary.Add(XName.Get("RoleToPatient", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor; it is shared by every instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// No documentation available.
    /// </summary>
    public class Organisation : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        public static explicit operator Organisation(System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement as an Organisation through the shared type manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Organisation>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the Organisation class.
        /// </summary>
        public Organisation() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Must match the element name in exported files for loading and casting to resolve
                // to Organisation.
                return XName.Get("Organisation", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Schema;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="tw">No documentation available.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlWriter">No documentation available.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Organisation Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Organisation>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xmlFile">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Organisation Load(System.IO.TextReader xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Organisation>(xmlFile);
        }
        
        /// <summary>
        /// No documentation available.
        /// </summary>
        /// <param name="xml">No documentation available.</param>
        /// <returns>No documentation available.</returns>
        public static Organisation Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Organisation>(xml);
        }
        
        /// <summary>
        /// Clone existing instance of Organisation.
        /// </summary>
        /// <returns>Clone of Organisation.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The clone comes back as XTypedElement and must be cast to Organisation.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Organisation declares no child elements here, so it uses the default content model like
        /// Patient.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
