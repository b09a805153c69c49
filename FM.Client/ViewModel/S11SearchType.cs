namespace FM.Client.ViewModel
{
    public enum S11SearchType
    {
        /// <summary>
        /// Normal is 0; the other members take the implicit following values, so insert new ones at
        /// the end.
        /// </summary>
        Normal = 0,
        Cave,               // Searching from within cave list
        Virkestoff,         // Allows users to change in medication when prescribing ("bytte med")
        Helfo,              // Search for a medication where HELFO-refusion = true
                            // LimitedResultSet = Must select source list from user preferences, S10 will not be displayed
        LimitedResultSet,   
        ConstrainedByVirkestoffList,    // Blocks the user from selecting a medication using substitution when the medication is in the virkestoff list
        PreparationItem,     // Search for freetextmedication and commonlyused medication
        NewTemplate,        // Search performed from within UI when adding a new template
        NoPatient,          // Dynamic reports, performing load from protocols and templates with 'no patient' as context
        DynamicReportsMedicationFilter,
        DynamicReportsVirkestoffFilter
    }
}
