using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A class defining data to be printed on the AK journal.
    /// </summary>
    [KnownType(typeof(AkJournalPrintoutDataMainHeader))]
    [KnownType(typeof(AkJournalPrintoutDataGroupHeader))]
    [KnownType(typeof(AkJournalPrintoutEndOfTableRow))]
    [KnownType(typeof(AkJournalPrintoutDataRow))]
    [KnownType(typeof(AkJournalPrintoutDataRowHeader))]
    [DataContract]
    public class AkJournalPrintoutData
    {
        /// <summary>
        /// A caption explaining which report this datacontract is intended for
        /// </summary>
        [DataMember]
        public string ReportCaption { get; set; }

        /// <summary>
        /// The label for field <see cref="AkPrescription.StopDate"/> in the report
        /// </summary>
        [DataMember]
        public string StopDateLabel { get; set; }

        /// <summary>
        /// An abstract text description of general patient information. The description 
        /// consists of <see cref="Patient.Gender"/>, <see cref="Patient.FirstName"/>, 
        /// <see cref="Patient.LastName"/> and <see cref="Patient.Dssn"/>. 
        /// </summary>
        [DataMember]
        public string PatientInformation { get; set; }

        /// <summary>
        /// An abstract text description of the PLO license <b>holder</b> information. 
        /// The description consists of structured patient information, including
        /// <see cref="PatientInfo.Height"/>, <see cref="PatientInfo.Weight"/> property, 
        /// <see cref="PatientInfo.BloodType"/> and <see cref="PatientInfo.AllergyInformation"/>.
        /// </summary>
        [DataMember]
        public string PloInformation { get; set; }

        /// <summary>
        /// An abstract text description of doctor and organization information for 
        /// which is creating the draft The description consists of <see cref="User.Name"/>
        /// and <see cref="Institution.Name"/>.
        /// </summary>
        [DataMember]
        public string DoctorAndOrganization { get; set; }

        /// <summary>
        /// An abstract text description of spcific prescribed medicifne. The description 
        /// consists of <see cref="MedicineInformation.ProductName"/>, 
        /// <see cref="MedicineInformation.FormName"/> and 
        /// <see cref="MedicineInformation.Strength"/>.
        /// </summary>
        [DataMember]
        public string MedicineName { get; set; }

        /// <summary>
        /// An string representing indicatiom and comment. The content is either
        /// empty or consits of indication and comments, separated by line break.
        /// </summary>
        [DataMember]
        public string IndicationAndComment { get; set; }

        /// <summary>
        /// An string representing the inr interval
        /// </summary>
        [DataMember]
        public string InrInterval { get; set; }

        /// <summary>
        /// An abstract text description of the start/valid- from date. The description 
        /// consists of <see cref="AkPrescription.StartDate"/>
        /// </summary>
        [DataMember]
        public string StartDate { get; set; }

        /// <summary>
        /// An abstract text description of the end/valid-until date. The description 
        /// consists of <see cref="AkPrescription.StopDate"/>
        /// </summary>
        [DataMember]
        public string EndDate { get; set; }

        /// <summary>
        /// A boolean value indicating if the end date is visible (in 
        /// <see cref="AkJournalPrintoutData.EndDate"/>) or not.
        /// </summary>
        [DataMember]
        public bool IsEndDateVisible { get; set; }

        /// <summary>
        /// An string representing the current date
        /// </summary>
        [DataMember]
        public string CurrentDate { get; set; }

        /// <summary>
        /// Shows if the report is a draft or not. I.e. if <see cref="AkJournalPrintoutData.DosingItems"/> 
        /// is an <see cref="AkJournalDraft"/> or an <see cref="AkJournal"/>.
        /// </summary>
        [DataMember]
        public bool IsDraft { get; set; }

        /// <summary>
        /// An list containing dosings (<see cref="AkDosingInformation"/>) to be printed. The is 
        /// always a <see cref="AkJournalPrintoutDataRowHeader"/> first in this list.
        /// </summary>
        [DataMember]
        public IList<IAkJournalPrintoutData> DosingItems { get; set; }
    }

    /// <remarks>
    /// All classes inheriting this interface/object are to be used in 
    /// <see cref="AkJournalPrintoutData.DosingItems"/> as part of a <see cref="AkJournalPrintoutData"/> 
    /// instance.
    /// </remarks>
    public interface IAkJournalPrintoutData
    { 
    }

    /// <summary>
    /// Represents day or week header for Ak Journal Printout
    /// </summary>
    [DataContract]
    public class AkJournalPrintoutDataMainHeader : IAkJournalPrintoutData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AkJournalPrintoutDataMainHeader"/> class.
        /// </summary>
        /// <param name="text">Text containing day information</param>
        public AkJournalPrintoutDataMainHeader(string text)
        {
            // Text is set only through this constructor; its private setter is left for
            // serialization.
            this.Text = text;
        }

        /// <summary>
        /// Gets or sets the text containing day information
        /// </summary>
        [DataMember]
        public string Text { get; private set; }
    }

    /// <summary>
    /// Represents inr interval and indication header for Ak Journal Printout
    /// </summary>
    [DataContract]
    public class AkJournalPrintoutDataGroupHeader : IAkJournalPrintoutData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AkJournalPrintoutDataGroupHeader"/> class.
        /// </summary>
        /// <param name="inrInterval">inr interval information</param>
        /// <param name="nameFormStrength">name, form and strength information</param>
        /// <param name="diagnosis">diagnosis information</param>
        /// <param name="isImported">if imported comment </param>
        public AkJournalPrintoutDataGroupHeader(string inrInterval, string nameFormStrength, string diagnosis, bool isImported)
        {
            // All four values are set only here, so a group header does not change after it is
            // built.
            this.InrInterval = inrInterval;
            this.NameFormStrength = nameFormStrength;
            this.Diagnosis = diagnosis;
            // IsImported marks whether the entry was imported rather than created in the journal.
            this.IsImported = isImported;
        }

        /// <summary>
        /// Gets or sets the inr interval value
        /// </summary>
        [DataMember]
        public string InrInterval { get; private set; }

        /// <summary>
        /// Gets or sets the name, form and strength value
        /// </summary>
        [DataMember]
        public string NameFormStrength { get; private set; }

        /// <summary>
        /// Gets or the diagnosis value
        /// </summary>
        [DataMember]
        public string Diagnosis { get; private set; }

        /// <summary>
        /// Gets or the comment on found (is imported vs creetas in journal )
        /// </summary>
        [DataMember]
        public bool IsImported { get; private set; }
    }

    /// <summary>
    /// End of a table for Ak Journal Printout
    /// </summary>
    [DataContract]
    public class AkJournalPrintoutEndOfTableRow : IAkJournalPrintoutData
    {
    }

    /// <remarks>
    /// This class is used as a base class for <see cref="AkJournalPrintoutDataRowHeader"/>. 
    /// Any table rendering for Ak Journals/Drafts
    /// should use this class, either directly or indirectly, as the class level type in 
    /// longs with <see cref="AkJournalPrintoutDataMainHeader"/> and 
    /// <see cref="AkJournalPrintoutDataGroupHeader"/> (which will be used in the rendered AK 
    /// Print out report).
    /// </remarks>
    [KnownType(typeof(AkJournalPrintoutDataRowHeader))]
    [DataContract]
    public class AkJournalPrintoutDataRow : IAkJournalPrintoutData
    {
        /// <summary>
        /// Gets or sets the text in the dosing date column
        /// </summary>
        [DataMember]
        public virtual string DosingDate { get; set; }

        /// <summary>
        /// Gets or sets the text in the dosing created column
        /// </summary>
        [DataMember]
        public virtual string CreatedDate { get; set; }
        /// <summary>
        /// Gets or sets the text in the INR measured column
        /// </summary>
        [DataMember]
        public virtual string InrMeasured { get; set; }

        /// <summary>
        /// Gets or sets the text in the dosing value column
        /// </summary>
        [DataMember]
        public virtual string DosingValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the man value column 
        /// </summary>
        [DataMember]
        public virtual string ManValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the tir value column 
        /// </summary>
        [DataMember]
        public virtual string TirsValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the ons value column 
        /// </summary>
        [DataMember]
        public virtual string OnsValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the tors value column 
        /// </summary>
        [DataMember]
        public virtual string TorsValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the fre. value column 
        /// </summary>
        [DataMember]
        public virtual string FreValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the lor. value column 
        /// </summary>
        [DataMember]
        public virtual string LorValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the son. value column 
        /// </summary>
        [DataMember]
        public virtual string SonValue { get; set; }

        /// <summary>
        /// Gets or sets the text in the nextControlDate column 
        /// </summary>
        [DataMember]
        public virtual string NextControlDate { get; set; }

        /// <summary>
        /// Gets or sets the text in the PrescribedBy column 
        /// </summary>
        [DataMember]
        public virtual string PrescribedBy { get; set; }

        /// <summary>
        /// Gets or sets the text in the comment column 
        /// </summary>
        [DataMember]
        public virtual string Comment { get; set; }

        /// <summary>
        /// Gets or sets the text in the dssn column 
        /// </summary>
        [DataMember]
        public virtual string Dssn { get; set; }

        /// <summary>
        /// Gets or sets if the dosing is an active draft 
        /// </summary>
        [DataMember]
        public virtual bool IsActiveDraft { get; set; }
    }

    /// <summary>
    /// An implementation of <see cref="AkJournalPrintoutDataRow"/> that is intended 
    /// for use as a table headers when rendering either an AkJournal or an 
    /// AkJournalDraft.
    /// </summary>
    [DataContract]
    public class AkJournalPrintoutDataRowHeader : AkJournalPrintoutDataRow
    {
        /// <summary>
        /// Gets the dosing date header caption
        /// </summary>
        [DataMember]
        public override string DosingDate { get { return "Dosering fra dato"; } set { } }

        /// <summary>
        /// Gets the journal row creted date header caption
        /// </summary>
        [DataMember]
        public override string CreatedDate { get { return "Opprettet dato"; } set { } }

        /// <summary>
        /// Gets the INR measured header caption
        /// </summary>
        [DataMember]
        public override string InrMeasured { get { return "INR (måling)"; } set { } }

        /// <summary>
        /// Gets the dosing value header caption
        /// </summary>
        [DataMember]
        public override string DosingValue { get { return "Ukedose"; } set { } }

        /// <summary>
        /// Gets the Man. value header caption
        /// </summary>
        [DataMember]
        public override string ManValue { get { return "M"; } set { } }

        /// <summary>
        /// Gets the Tir. value header caption
        /// </summary>
        [DataMember]
        public override string TirsValue { get { return "T"; } set { } }

        /// <summary>
        /// Gets the Ons. value header caption
        /// </summary>
        [DataMember]
        public override string OnsValue { get { return "O"; } set { } }

        /// <summary>
        /// Gets the Tor. value header caption
        /// </summary>
        [DataMember]
        public override string TorsValue { get { return "T"; } set { } }

        /// <summary>
        /// Gets the Fre. value header caption
        /// </summary>
        [DataMember]
        public override string FreValue { get { return "F"; } set { } }

        /// <summary>
        /// Gets the Lør. value header caption
        /// </summary>
        [DataMember]
        public override string LorValue { get { return "L"; } set { } }

        /// <summary>
        /// Gets the Son. value header caption
        /// </summary>
        [DataMember]
        public override string SonValue { get { return "S"; } set { } }

        /// <summary>
        /// Gets the Next control date value header caption
        /// </summary>
        [DataMember]
        public override string NextControlDate { get { return "Neste INR-kontroll"; } set { } }

        /// <summary>
        /// Gets the Ordinert av value header caption
        /// </summary>
        [DataMember]
        public override string PrescribedBy { get { return "Ordinert av"; } set { } }

        /// <summary>
        /// Gets the comment value header caption
        /// </summary>
        [DataMember]
        public override string Comment { get { return "Kommentar"; } set { } }
    }
}
