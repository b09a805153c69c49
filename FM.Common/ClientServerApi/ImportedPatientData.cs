/*
 * Bundles data imported for a patient: typed patient and lending records, a frikort flag, historic
 * prescriptions, cave entries and free-text history. The typed records are serialized as private
 * raw XElement fields, and the public properties convert them on each access, so the wire form
 * stays plain XML.
 */
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class ImportedPatientData
    {
        [DataMember]
        private XElement patient;

        /// <summary>
        /// A null backing element reads as null; otherwise the element is cast to the typed patient
        /// on every get. Setting null clears the element through the null-conditional.
        /// </summary>
        public FM.Common.DataModel.MsgHead.V2006_05_24.Patient Patient
        {
            get
            {
                if (patient == null)
                {
                    return null;
                }
                return (FM.Common.DataModel.MsgHead.V2006_05_24.Patient)patient;
            }
            set
            {
                patient = value?.Untyped;
            }
        }

        [DataMember]
        private XElement utlending;

        /// <summary>
        /// Same pattern as Patient: null stays null, and otherwise the stored element is cast on
        /// each read and unwrapped on each write.
        /// </summary>
        public FM.Common.DataModel.M1.V2013_10_08.Utlending Utlending
        {
            get
            {
                if (utlending == null)
                {
                    return null;
                }
                return (FM.Common.DataModel.M1.V2013_10_08.Utlending)utlending;
            }
            set
            {
                utlending = value?.Untyped;
            }
        }

        /// <summary>
        /// Nullable, so null means the value was not set and stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? Frikort;

        /// <summary>
        /// Historic prescriptions.
        /// </summary>
        [DataMember]
        public IList<EpjResept> Prescriptions;

        [DataMember]
        public IList<CaveInfo> Cave { get; set; }

        [DataMember]
        public string UnstructuredHistory;
    }
}
