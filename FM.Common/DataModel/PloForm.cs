/*
 * Data contracts for printed medication forms: a shared header of patient, unit, cave lines and
 * location, plus form variants that sort medication entries into sections by DeliveryMode. Each
 * form's Add method picks the section list and creates it on first use, so sections that never
 * receive an entry stay null. Medication entries carry either a single DayDosing with six daily
 * time slots or a WeeklyDayDosing with one DayDosing per weekday, and HasDosing is passed up from
 * the slots to the entry.
 */
using FM.Common.DataModel.EpjApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Header data shared by every form variant below. The medication sections are declared in the
    /// subclasses.
    /// </summary>
    [DataContract]
    public class PloForm
    {
        [DataMember]
        public PloFormPatient Patient { get; set; }
        [DataMember]
        public PloUnit Unit { get; set; }
        [DataMember]
        public IList<ThreeColumnCaveLine> Cave { get; set; }
        [DataMember]
        public string PrintDate { get; set; }
        [DataMember]
        public string District { get; set; }
        [DataMember]
        public string Sone { get; set; }
        [DataMember]
        public string Delsone { get; set; }
        [DataMember]
        public bool ShowUnitHeader { get; set; }
    }

    [DataContract]
    public class PloLibForm : PloForm
    {
        [DataMember]
        public IList<LibOnPloMedicationInfo> Mp { get; set; }
        [DataMember]
        public IList<LibOnPloMedicationInfo> Dp { get; set; }
        [DataMember]
        public IList<LibOnPloMedicationInfo> LuPlo { get; set; }
        [DataMember]
        public IList<LibOnPloMedicationInfo> LuSelf { get; set; }
        [DataMember]
        public IList<LibOnPloMedicationInfo> Undefined { get; set; }

        /// <summary>
        /// Appends the entry to the section that matches its DeliveryMode, creating that list if it
        /// is still null.
        /// </summary>
        public void Add(LibOnPloMedicationInfo libInfo)
        {
            GetSection(libInfo.DeliveryMode).Add(libInfo);
        }

        /// <summary>
        /// Unused sections stay null, not empty. Any DeliveryMode outside the four named cases goes
        /// to Undefined.
        /// </summary>
        private IList<LibOnPloMedicationInfo> GetSection(DeliveryModes deliveryMode)
        {
            switch (deliveryMode)
            {
                case DeliveryModes.Multidose: return Mp ?? (Mp = new List<LibOnPloMedicationInfo>());
                case DeliveryModes.Dosett: return Dp ?? (Dp = new List<LibOnPloMedicationInfo>());
                case DeliveryModes.NeitherPlo: return LuPlo ?? (LuPlo = new List<LibOnPloMedicationInfo>());
                case DeliveryModes.NeitherPatient: return LuSelf ?? (LuSelf = new List<LibOnPloMedicationInfo>());
                default: return Undefined ?? (Undefined = new List<LibOnPloMedicationInfo>());
            }
        }
    }

    [DataContract]
    public class DosettForm : PloForm
    {
        [DataMember]
        public string Date { get; set; }
        [DataMember]
        public IList<DosettMedicationInfo> Mp { get; set; }
        [DataMember]
        public IList<DosettMedicationInfo> Dp { get; set; }
        [DataMember]
        public IList<DosettMedicationInfo> LuPlo { get; set; }
        [DataMember]
        public IList<DosettMedicationInfo> LuSelf { get; set; }
        [DataMember]
        public IList<DosettMedicationInfo> Undefined { get; set; }

        /// <summary>
        /// Works the same as PloLibForm.Add, but for entries that carry a weekly dosing.
        /// </summary>
        public void Add(DosettMedicationInfo libInfo)
        {
            GetSection(libInfo.DeliveryMode).Add(libInfo);
        }

        private IList<DosettMedicationInfo> GetSection(DeliveryModes deliveryMode)
        {
            switch (deliveryMode)
            {
                case DeliveryModes.Multidose: return Mp ?? (Mp = new List<DosettMedicationInfo>());
                case DeliveryModes.Dosett: return Dp ?? (Dp = new List<DosettMedicationInfo>());
                case DeliveryModes.NeitherPlo: return LuPlo ?? (LuPlo = new List<DosettMedicationInfo>());
                case DeliveryModes.NeitherPatient: return LuSelf ?? (LuSelf = new List<DosettMedicationInfo>());
                default: return Undefined ?? (Undefined = new List<DosettMedicationInfo>());
            }
        }
    }

    [DataContract]
    public class MiniDosettForm : PloForm
    {
        [DataMember]
        public string Date { get; set; }
        [DataMember]
        public IList<LibOnPloMedicationInfo> Dp { get; set; }

        /// <summary>
        /// Dp is created even when the entry is dropped, so after any Add it is non-null. Entries
        /// whose DeliveryMode is not Dosett are discarded without notice.
        /// </summary>
        public void Add(LibOnPloMedicationInfo libInfo)
        {
            this.Dp = this.Dp ?? new List<LibOnPloMedicationInfo>();

            if (libInfo.DeliveryMode == DeliveryModes.Dosett)
            {
                this.Dp.Add(libInfo);
            }
        }
    }

    [DataContract]
    public class PloFormPatient
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Ident { get; set; }
        [DataMember]
        public string Street { get; set; }
        [DataMember]
        public string PostalCode { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string AdmissionOrganization { get; set; }
        [DataMember]
        public string ConfirmationInfo { get; set; }
        [DataMember]
        public string UserAndDate { get; set; }
        [DataMember]
        public string Fastlege { get; set; }
        [DataMember]
        public string FastlegeClinic { get; set; }
    }

    [DataContract]
    public class ThreeColumnCaveLine
    {
        /// <summary>
        /// Places up to three cave texts in a row. One text goes in the middle column. Two texts
        /// fill the outer columns and leave Column2 null. Three or more fill all columns in order,
        /// and items past the third are ignored. An empty list leaves all three columns null.
        /// </summary>
        public ThreeColumnCaveLine(IList<string> caves)
        {
            var count = caves.Count;
            if (count > 0)
            {
                if (count == 1)
                {
                    Column2 = caves[0];
                }
                else if (count == 2)
                {
                    Column1 = caves[0];
                    Column3 = caves[1];
                }
                else
                {
                    Column1 = caves[0];
                    Column2 = caves[1];
                    Column3 = caves[2];
                }
            }
        }

        [DataMember]
        public string Column1 { get; set; }
        [DataMember]
        public string Column2 { get; set; }
        [DataMember]
        public string Column3 { get; set; }
    }

    [DataContract]
    public class PloFormMedicationInfo
    {
        [DataMember]
        public string StartDate { get; set; }
        [DataMember]
        public string StopDate { get; set; }
        [DataMember]
        public string Use { get; set; }
        [DataMember]
        public bool UseChanged { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CodedDiagnosis { get; set; }
        [DataMember]
        public string Indication { get; set; }
        [DataMember]
        public string Application { get; set; }
        [DataMember]
        public string ForholdsregelVedInntak { get; set; }
        [DataMember]
        public string DssnText { get; set; }
        [DataMember]
        public string DosingUnit { get; set; }
        [DataMember]
        public string Consumption { get; set; }
        [DataMember]
        public string Prescribed { get; set; }
        [DataMember]
        public DeliveryModes DeliveryMode { get; set; }
        [DataMember]
        public bool IsDraft { get; set; }
        [DataMember]
        public bool IsPassedStopDateProposal { get; set; }
        [DataMember]
        public bool FirstDoseIsInTheFuture { get; set; }
        [DataMember]
        public string LocalLibComment { get; set; }
        /// <summary>
        /// The base entry has no dosing. The subclasses override this to check their own Dosing
        /// object.
        /// </summary>
        public virtual bool HasDosing { get { return false; } }
    }

    [DataContract]
    public class LibOnPloMedicationInfo : PloFormMedicationInfo
    {
        [DataMember]
        public DayDosing Dosing { get; set; }
        public override bool HasDosing
        {
            get { return Dosing != null && Dosing.HasDosing; }
        }
    }

    [DataContract]
    public class DosettMedicationInfo : PloFormMedicationInfo
    {
        [DataMember]
        public WeeklyDayDosing Dosing { get; set; }
        public override bool HasDosing
        {
            get { return Dosing != null && Dosing.HasDosing; }
        }
    }

    [DataContract]
    public class DayDosing
    {
        /// <summary>
        /// All six slots start at 0, which is a value, so a new instance already reports HasDosing
        /// true. Only slots set to null count as absent.
        /// </summary>
        public DayDosing()
        {
            this.dosings = new double?[] { 0, 0, 0, 0, 0, 0 };
        }

        [DataMember]
        public bool IsDraft { get; set; }
        /// <summary>
        /// The slots are serialized through this private field. A deserialized instance takes its
        /// array from the data, not from the constructor.
        /// </summary>
        [DataMember]
        private double?[] dosings;

        /// <summary>
        /// The slot order is fixed: index 0 is Morning through index 5, which is Night.
        /// </summary>
        public double? Morning { get { return this.dosings[0]; } set { this.dosings[0] = value; } }
        public double? MidMorning { get { return this.dosings[1]; } set { this.dosings[1] = value; } }
        public double? Midday { get { return this.dosings[2]; } set { this.dosings[2] = value; } }
        public double? Afternoon { get { return this.dosings[3]; } set { this.dosings[3] = value; } }
        public double? Evening { get { return this.dosings[4]; } set { this.dosings[4] = value; } }
        public double? Night { get { return this.dosings[5]; } set { this.dosings[5] = value; } }

        public bool HasDosing
        {
            // True if any slot holds a value, including 0.
            get { return this.dosings.Any(x => x.HasValue); }
        }
        public double? Total
        {
            // Null slots are skipped in the sum. For example, Morning 1 and Evening 0.5 with the
            // other slots null gives 1.5. All-null slots give 0, not null.
            get { return this.dosings.Sum(); }
        }

        /// <summary>
        /// Compares the six slots only, so IsDraft is ignored. A null slot differs from a 0 slot.
        /// </summary>
        public bool Equals(DayDosing dayDosing)
        {
            if (dayDosing == null)
            {
                return false;
            }
            return this.Morning == dayDosing.Morning &&
                   this.MidMorning == dayDosing.MidMorning &&
                   this.Midday == dayDosing.Midday &&
                   this.Afternoon == dayDosing.Afternoon &&
                   this.Evening == dayDosing.Evening &&
                   this.Night == dayDosing.Night;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as DayDosing);
        }
        public override int GetHashCode()
        {
            // Hashes the same six values that Equals compares, so equal dosings share a hash code.
            return new { this.Morning, this.MidMorning, this.Midday, this.Afternoon, this.Evening, this.Night }.GetHashCode();
        }
    }

    [DataContract]
    public class WeeklyDayDosing
    {
        [DataMember]
        public DayDosing Monday { get; set; }
        [DataMember]
        public DayDosing Tuesday { get; set; }
        [DataMember]
        public DayDosing Wednesday { get; set; }
        [DataMember]
        public DayDosing Thursday { get; set; }
        [DataMember]
        public DayDosing Friday { get; set; }
        [DataMember]
        public DayDosing Saturday { get; set; }
        [DataMember]
        public DayDosing Sunday { get; set; }

        /// <summary>
        /// True if at least one non-null day has a slot with a value.
        /// </summary>
        public bool HasDosing
        {
            get
            {
                return (this.Monday != null && this.Monday.HasDosing)
                    || (this.Tuesday != null && this.Tuesday.HasDosing)
                    || (this.Wednesday != null && this.Wednesday.HasDosing)
                    || (this.Thursday != null && this.Thursday.HasDosing)
                    || (this.Friday != null && this.Friday.HasDosing)
                    || (this.Saturday != null && this.Saturday.HasDosing)
                    || (this.Sunday != null && this.Sunday.HasDosing);
            }
        }

        public bool DaysAreEqual
        {
            get
            {
                // Requires some dosing and a non-null Monday, then each other day must equal
                // Monday. A null day makes Monday.Equals return false, so the days are not equal.
                return this.HasDosing && Monday != null &&
                       Monday.Equals(Tuesday) && Monday.Equals(Wednesday) && Monday.Equals(Thursday) &&
                       Monday.Equals(Friday) && Monday.Equals(Saturday) && Monday.Equals(Sunday);
            }
        }
    }
}
