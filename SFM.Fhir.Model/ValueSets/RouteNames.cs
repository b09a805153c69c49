namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Holds the names of known routes
    /// </summary>
    public static class RouteNames
    {
        /// <summary>
        /// Constant for the route GetMedication
        /// </summary>
        public const string GetMedication = "GetMedication";
        /// <summary>
        /// Constant for the route SendMedication
        /// </summary>
        public const string SendMedication = "SendMedication";
        /// <summary>
        /// Constant for the route RegisterResponsibility
        /// </summary>
        public const string RegisterResponsibility = "RegisterResponsibility";
        /// <summary>
        /// Constant for the route Task
        /// </summary>
        public const string Task = "Task";
        /// <summary>
        /// Constant for searching for Organization
        /// </summary>
        public const string SearchOrganization = "SearchOrganization";
        /// <summary>
        /// Constnat for searching for persons
        /// </summary>
        public const string SearchPersons = "SearchPersons";
    }
}
