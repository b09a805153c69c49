/*
 * Adds a free-text medication Guid to the shared PreparationItem contract, and the serializer
 * carries it along with the base members.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FreeTextMedicationPreparationItem : PreparationItem, IFreeTextMedicationPreparationItem
    {
        [DataMember]
        public Guid FreeTextMedicationId { get; set; }
    }
}
