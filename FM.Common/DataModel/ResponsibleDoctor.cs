namespace FM.Common.DataModel
{
    /// <summary>
    /// A doctor responsible for a patient (general practitioner, multidose doctor, ...), as the
    /// patient element copies it into the record's AnsvarligLege list.
    /// </summary>
    public class ResponsibleDoctor
    {
        public System.Guid Id { get; set; }

        public bool ShowLastNameFirstInFullName { get; set; }

        public string FullName => Utilities.FormatFullName.GetFullName(GivenName, null, FamilyName, ShowLastNameFirstInFullName);

        /// <summary>The name as reports print it: family name first.</summary>
        public string FullNameReportFormat => Utilities.FormatFullName.GetFullName(GivenName, null, FamilyName, true);

        public string FamilyName { get; set; }

        public string GivenName { get; set; }

        public string HprId { get; set; }

        /// <summary>
        /// The doctor's role towards the patient (code system RoleToPatientM25).
        /// </summary>
        public CodedString Role { get; set; }

        public CodedValue Speciality { get; set; }
    }
}
