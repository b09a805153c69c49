/*
 * Data contracts for dosette print forms. DosetteForm sorts each added medication into one of five
 * lists by its DeliveryMode, MiniDosetteForm keeps only Dosett entries, and
 * DosettePrintQueryFilter carries the print query options. No list has an initializer, so each
 * section is null until Add first needs it. A form may therefore serialize with null sections for
 * modes that never received an entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel
{
    [DataContract]
    public class DosetteForm : PloForm
    {
        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public IList<DosetteMedicationInfo> Mp { get; set; }

        [DataMember]
        public IList<DosetteMedicationInfo> Dp { get; set; }

        [DataMember]
        public IList<DosetteMedicationInfo> LuPlo { get; set; }

        [DataMember]
        public IList<DosetteMedicationInfo> LuSelf { get; set; }
        
        [DataMember]
        public IList<DosetteMedicationInfo> Undefined { get; set; }

        public void Add(DosetteMedicationInfo libInfo)
        {
            // libInfo must be non-null, since its DeliveryMode is read to choose the list; a
            // Multidose entry, for example, lands in Mp.
            GetSection(libInfo.DeliveryMode).Add(libInfo);
        }

        /// <summary>
        /// Returns the list for the mode, creating and storing an empty one on first use. Any mode
        /// not in the four cases falls into Undefined, including values outside the enum's named
        /// members.
        /// </summary>
        private IList<DosetteMedicationInfo> GetSection(DeliveryModes deliveryMode)
        {
            switch (deliveryMode)
            {
                case DeliveryModes.Multidose:
                    return Mp ?? (Mp = new List<DosetteMedicationInfo>());
                case DeliveryModes.Dosett:
                    return Dp ?? (Dp = new List<DosetteMedicationInfo>());
                case DeliveryModes.NeitherPlo:
                    return LuPlo ?? (LuPlo = new List<DosetteMedicationInfo>());
                case DeliveryModes.NeitherPatient:
                    return LuSelf ?? (LuSelf = new List<DosetteMedicationInfo>());
                default:
                    return Undefined ?? (Undefined = new List<DosetteMedicationInfo>());
            }
        }
    }

    [DataContract]
    public class MiniDosetteForm : PloForm
    {
        [DataMember]
        public string Date { get; set; }

        [DataMember]
        public IList<LibOnPloMedicationInfo> Dp { get; set; }

        public void Add(LibOnPloMedicationInfo libInfo)
        {
            // Dp is created before the mode check, so a call with a non-Dosett entry discards that
            // entry but still leaves an empty list rather than null.
            Dp = Dp ?? new List<LibOnPloMedicationInfo>();
            if (libInfo.DeliveryMode == DeliveryModes.Dosett)
            {
                Dp.Add(libInfo);
            }
        }
    }

    [DataContract]
    public class DosetteMedicationInfo : PloFormMedicationInfo
    {
        [DataMember]
        public WeeklyDayDosing Dosing { get; set; }

        /// <summary>
        /// False when no weekly dosing is attached; otherwise the answer comes from
        /// Dosing.HasDosing.
        /// </summary>
        public override bool HasDosing
        {
            get
            {
                return Dosing != null ? Dosing.HasDosing : false;
            }
        }
    }

    [DataContract]
    public class DosettePrintQueryFilter
    {
        /// <summary>
        /// Valid only when a start date is set and falls on a Monday, so a Sunday start or a null
        /// date gives false. The time of day is not checked.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return StartDate.HasValue ? StartDate.Value.DayOfWeek == DayOfWeek.Monday : false;
            }
        }

        [DataMember]
        public bool DosettesOnly { get; set; }

        [DataMember]
        public bool IncludeStopped { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public string DistrictOrganizationName { get; set; }

        [DataMember]
        public string Sone { get; set; }

        [DataMember]
        public string Delsone { get; set; }
    }
}
