/*
 * Declares WCF data contracts for an organisation, its identifiers, address and telecom entries,
 * and a healthcare professional, all in one shared XML namespace. Each class holds only
 * auto-properties. Organisation refers to CV, Ident, Address, TeleCom and HealthcareProfessional,
 * and through Organisation1 to another Organisation, so the nesting can go to any depth. Nothing
 * here validates or fills in values: callers get exactly what the serializer reads, with absent
 * members left null or at their type's default.
 */
namespace FM.Core.AppServer.WebServices.V2022_05_18.MsgHead {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these accessors. The contract Name and
    /// Namespace, not the CLR class name or namespace, set the XML names, so changing either one
    /// breaks existing messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Organisation", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Organisation {
        
        /// <summary>
        /// No member sets Order, so DataContractSerializer writes and expects members in
        /// alphabetical order of data member name rather than declaration order; incoming elements
        /// that arrive out of that order are not read.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganisationName
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CV TypeOrganisation
        {
            get;
            set;
        }
        
        /// <summary>
        /// Left null when the element is missing, so callers must check before iterating.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IList<global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.Ident> Ident
        {
            get;
            set;
        }
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.Address Address
		{
			get;
			set;
		}
        
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public IList<global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.TeleCom> TeleCom
		{
			get;
			set;
		}
        
        /// <summary>
        /// C# forbids a member named like its enclosing type, so the property is called
        /// Organisation1 while Name keeps the XML element as Organisation.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Organisation")]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.Organisation Organisation1
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.HealthcareProfessional HealthcareProfessional
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Four string members with no checks; any of them may be null after deserialization.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CV {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string S
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DN
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OT
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom {
        
        /// <summary>
        /// TeleAddress wraps its value in the URL contract rather than a plain string, so the XML
        /// has an extra nested element that holds V.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS TypeTelecom
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.URL TeleAddress
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DN
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Type, County and Country reuse CS, so each is written as a nested element with V and DN
    /// rather than as a single string.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS Type
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string City
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS County
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS Country
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get;
            set;
        }

		/// <summary>
		/// TypeId is a CV and so carries four strings, while Id carries one.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CV TypeId
        {
            get;
            set;
        }
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="HealthcareProfessional", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional {
        
        /// <summary>
        /// The two coded members differ in type: TypeHealthcareProfessional is a CS with two
        /// strings, and RoleToPatient is a CV with four.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS TypeHealthcareProfessional
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CV RoleToPatient
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FamilyName
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GivenName
        {
            get;
            set;
        }
        
        /// <summary>
        /// A non-nullable DateTime: if the element is absent, the property keeps DateTime.MinValue,
        /// and on writing the value is always emitted, because EmitDefaultValue is left at true.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfBirth
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS Sex
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.CS Nationality
        {
            get;
            set;
        }
        
        /// <summary>
        /// Ident, Address and TeleCom here use the same contract types as in Organisation, so both
        /// serialize those parts the same way.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IList<global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.Ident> Ident
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.Address Address
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public IList<global::FM.Core.AppServer.WebServices.V2022_05_18.MsgHead.TeleCom> TeleCom
        {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds the single string V like URL, but under its own contract name TS.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TS {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }
}
