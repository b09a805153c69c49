/*
 * Groups five Organization values (Institusjon, Enhet, Avdeling, Post and Distrikt) plus two
 * strings, Sone and Delsone. PasientListeItem holds one per entry. Nothing here links the levels
 * to one another, so each can be null on its own, and a null level is written as a nil element.
 */
namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Organisasjon", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public partial class Organisasjon {
        
        /// <summary>
        /// Each level goes through the Organization wrapper, which in turn holds a MsgHead
        /// Organisation. Reaching a level's data therefore takes two steps, for example
        /// Institusjon.Organisation.
        /// </summary>
        private Organization institusjonField;
        
        private Organization enhetField;
        
        private Organization avdelingField;
        
        private Organization postField;
        
        private Organization distriktField;
        
        /// <summary>
        /// Sone and Delsone are plain strings with no check on their content. Ordinal ordering
        /// writes Avdeling, Delsone, Distrikt, Enhet, Institusjon, Post, Sone.
        /// </summary>
        private string soneField;
        
        private string delsoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Institusjon {
            get {
                return this.institusjonField;
            }
            set {
                this.institusjonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Enhet {
            get {
                return this.enhetField;
            }
            set {
                this.enhetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Avdeling {
            get {
                return this.avdelingField;
            }
            set {
                this.avdelingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Post {
            get {
                return this.postField;
            }
            set {
                this.postField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Organization Distrikt {
            get {
                return this.distriktField;
            }
            set {
                this.distriktField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sone {
            get {
                return this.soneField;
            }
            set {
                this.soneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Delsone {
            get {
                return this.delsoneField;
            }
            set {
                this.delsoneField = value;
            }
        }
    }
}
