/*
 * Data contracts that serialize under KITH and eResept XML namespaces. Each class is a set of
 * DataMember properties that the data-contract serializer maps by name, and the classes nest one
 * another: for example, TeleCom holds a URL and Utlending holds an EEA. URL alone carries logic:
 * it keeps the serialized string V plus a Uri view of it that is rebuilt whenever V has changed.
 */
namespace FM.Core.AppServer.WebServices.V2022_05_18.KITH {
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds")]
    public class URL {
        /// <summary>
        /// Cache for the Uri form of V. Only V carries DataMember, so deserialization never fills
        /// this field; it is built on the first read of VCompatible.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        private System.Uri vCompatible;

		public System.Uri VCompatible
		{
			get
			{
				// The cache is checked against V on every read instead of being trusted, so a
				// write straight to V, including one by the serializer, forces a rebuild. When
				// both the cache and V are null the strings match and nothing is built.
				if (vCompatible?.OriginalString != this.V)
				{
					// Null, empty or whitespace V yields null rather than a Uri. Any other text is
					// parsed by new Uri, which throws UriFormatException for text it cannot read
					// as an absolute URI. For V = "  " the cache stays null and the check above
					// stays unequal, so this branch reruns on each read and keeps giving null.
					vCompatible = string.IsNullOrWhiteSpace(this.V) ? null : new System.Uri(this.V);
				}
				return vCompatible;
			}
			set
			{
				vCompatible = value;
				this.V = value?.OriginalString;
			}
		}

		/// <summary>
		/// The only serialized member of URL; VCompatible is derived from it.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name = "Utlending", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
	public class Utlending
	{

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool ArbeidstakerNorge
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS Konvensjonsland
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public EEA EEA
		{
			get;
			set;
		}
	}

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name = "EEA", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
	public class EEA
	{

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS EEADok
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EEACardId
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EEAId
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EEATrygdekontorNavn
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EEATrygdekontorNr
		{
			get;
			set;
		}

		/// <summary>
		/// DateTime is not nullable here, so an absent date reads as DateTime.MinValue, not null.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime EEAGyldighetFra
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime EEAGyldighet
		{
			get;
			set;
		}
	}

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Address {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS Type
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
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS County
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS Country
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class TeleCom {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CS TypeTelecom
        {
            get;
            set;
        }
        
        /// <summary>
        /// Typed as URL, so callers can also read the address as a Uri through VCompatible.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.URL TeleAddress
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::FM.Core.AppServer.WebServices.V2022_05_18.KITH.CV TypeId
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BL", Namespace="http://www.kith.no/xmlstds")]
    public class BL {
        
        /// <summary>
        /// Plain bool, so an unset value reads as false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool V
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="REAL", Namespace="http://www.kith.no/xmlstds")]
    public class REAL {
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double V
        {
            get;
            set;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds")]
    public class TS {
        
        /// <summary>
        /// The timestamp is kept as raw text; nothing in this class parses or checks its format.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string V
        {
            get;
            set;
        }
    }

	/// <summary>
	/// The @ prefix lets the C# keyword base serve as the class name, matching the contract name;
	/// the class declares no members.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name = "base", Namespace = "http://www.kith.no/xmlstds")]
	public abstract class @base { }
}
