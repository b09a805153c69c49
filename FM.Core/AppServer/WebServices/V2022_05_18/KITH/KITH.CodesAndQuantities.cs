/*
 * Defines the coded-value and quantity data contracts in a KITH namespace that the versioned
 * web-service classes use, serialized by DataContractSerializer from their [DataMember]
 * properties. ED extends @base with MT and a Text list, and TN extends ED with REF, COMPN, IC, ICA
 * and NULL. CS, CV and RTO hold only strings, while PQ and MO each pair a numeric V with a string
 * U. Backing fields and auto-properties make no difference on the wire, because the attributes sit
 * on the properties.
 */
namespace FM.Core.AppServer.WebServices.V2022_05_18.KITH {
    using System.Collections.Generic;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ED", Namespace = "http://www.kith.no/xmlstds")]
    public class ED : @base {

        /// <summary>
        /// Plain backing fields for MT and Text. The serializer goes through the properties, so
        /// renaming these fields changes nothing on the wire.
        /// </summary>
        private EDMT mTField;

        private IList<string> textField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public EDMT MT {
            get {
                return this.mTField;
            }
            set {
                this.mTField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public IList<string> Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Inherits ED's members and writes them before its own. ICA's initializer runs only when code
    /// calls new. DataContractSerializer runs no constructor or initializer on read, so a message
    /// without an ICA element leaves default(TNICA) rather than the initializer's value.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TN", Namespace = "http://www.kith.no/xmlstds")]
    public class TN : ED {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public URL REF {
            get; set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNCOMPN COMPN {
            get; set;
        }

        /// <summary>
        /// As a byte[], IC is written as base64 text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IC
        {
            get;
            set;
        }

        /// <value>Default value is sha1. If not set, default will be used.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNICA ICA { get; set; } = TNICA.SHA1;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TNNULL NULL { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CS", Namespace = "http://www.kith.no/xmlstds")]
    public class CS
    {

        /// <summary>
        /// CS has only V and DN; CV below adds S and OT.
        /// </summary>
        private string vField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CV", Namespace = "http://www.kith.no/xmlstds")]
    public class CV
    {

        /// <summary>
        /// S goes through sField while V is an auto-property. Both serialize identically, by
        /// property name.
        /// </summary>
        private string sField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S
        {
            get
            {
                return this.sField;
            }
            set
            {
                this.sField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "PQ", Namespace = "http://www.kith.no/xmlstds")]
    public class PQ
    {

        /// <summary>
        /// V is a double, so a value such as 0.1 is held as the nearest binary fraction. MO below
        /// uses decimal and keeps it exactly.
        /// </summary>
        private double vField;

        private string uField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U
        {
            get
            {
                return this.uField;
            }
            set
            {
                this.uField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MO", Namespace = "http://www.kith.no/xmlstds")]
    public class MO
    {

        /// <summary>
        /// decimal keeps base-ten values exactly, unlike PQ's double.
        /// </summary>
        private decimal vField;

        private string uField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal V
        {
            get
            {
                return this.vField;
            }
            set
            {
                this.vField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string U
        {
            get
            {
                return this.uField;
            }
            set
            {
                this.uField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RTO", Namespace = "http://www.kith.no/xmlstds")]
    public class RTO
    {

        /// <summary>
        /// NUM and DENOM are strings, so no numeric parsing or division happens here, and a DENOM
        /// of "0" passes through unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUM { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DENOM { get; set; }

    }
}
