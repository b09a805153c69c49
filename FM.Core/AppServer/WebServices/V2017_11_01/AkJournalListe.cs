/*
 * Data contract bundling a PasientListe with ListeType, Sortering and NesteInrKontroll values.
 * Utskrift carries it in its AkJournalListe member, so it travels inside a SkrivUt request.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these auto-property accessors instead of
    /// stopping inside them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AkJournalListe", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class AkJournalListe {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PasientListe Pasienter {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ListeType ListeType {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Sortering Sortering {
            get;
            set;
        }
        
        /// <summary>
        /// Without Order settings, the serializer writes members sorted by name rather than in
        /// declaration order: ListeType, NesteInrKontroll, Pasienter, Sortering. A reference member
        /// whose element is absent comes back null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NesteInrKontroll NesteInrKontroll {
            get;
            set;
        }
    }
}
