/*
 * Serializable template data that carries prescription data of type T alongside the shared
 * template fields.
 */
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
    [DataContract]
    public class UnpersistedPrescriptionTemplateData<T> : PrescriptionTemplateDataAbstract where T : BasePrescriptionData
    {
        [DataMember]
        public T PrescriptionData { get; set; }
    }
}
