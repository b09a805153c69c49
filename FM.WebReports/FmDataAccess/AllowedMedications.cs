using System;
using System.Collections.Generic;

namespace FM.WebReports.FmDataAccess
{
    /// <summary>
    /// The medicines whose H-prescriptions the report lists, kept by AllowedMedicationRepository.
    /// </summary>
    public class AllowedMedications
    {
        public AllowedMedications()
        {
            AllowedMedication = new List<HReseptMedication>();
        }

        public List<HReseptMedication> AllowedMedication { get; set; }
    }

    public class HReseptMedication
    {
        public HReseptMedication()
        {
        }

        public HReseptMedication(HReseptMedicationType type, string id)
        {
            Type = type;
            Id = id;
        }

        public HReseptMedicationType Type { get; set; }
        public string Id { get; set; }
    }

    public class HReseptMedicationWithName : HReseptMedication
    {
        public HReseptMedicationWithName(HReseptMedicationType type, string id, string name)
            : base(type, id)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The medication search marks a Merkevare with 'M' and a Virkestoff with 'V'.
    /// </summary>
    public static class HReseptMedicationTypeConverter
    {
        public static HReseptMedicationType FromChar(char itemType)
        {
            switch (itemType)
            {
                case 'M':
                    return HReseptMedicationType.LegemiddelMerkevare;
                case 'V':
                    return HReseptMedicationType.LegemiddelVirkestoff;
                default:
                    throw new ArgumentException(string.Format("Unknown medication item type '{0}'", itemType), "itemType");
            }
        }

        /// <summary>
        /// Takes the type's name, as the allowed items page sends it.
        /// </summary>
        public static HReseptMedicationType FromString(string type)
        {
            return (HReseptMedicationType)Enum.Parse(typeof(HReseptMedicationType), type);
        }
    }
}
