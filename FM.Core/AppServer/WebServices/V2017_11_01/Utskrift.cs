/*
 * Container contract sent inside SkrivUt, with four reference members: Dosett, AkJournal,
 * AkJournalListe and Vib. Nothing here enforces that exactly one is set, so any of them may be
 * null.
 */
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace FM.Core.AppServer.WebServices.V2017_11_01 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Utskrift", Namespace="http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01")]
    public class Utskrift {
        /// <summary>
        /// Members are written in name order, AkJournal, AkJournalListe, Dosett, Vib, not in the
        /// order declared.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dosett Dosett {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournal AkJournal {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AkJournalListe AkJournalListe {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Vib Vib {
            get;
            set;
        }
    }
}
