/*
 * Serializable lookup that links each medicine form code to the unit-package codes allowed for it,
 * one MappingItem per form.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class MedicineFormToUnitMapping
    {
        [DataMember]
        public IList<MappingItem> MappingItem { get; set; }
    }

    [DataContract]
    public class MappingItem
    {
        [DataMember]
        public CodedString MedicineForm { get; set; }

        [DataMember]
        public IList<CodedString> UnitPackage { get; set; }
    }
}
