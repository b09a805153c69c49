namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// All names for known parameters in actions
    /// </summary>
    public static class KnownActionParameterNames
    {
        /// <summary>
        /// Constant for ResourceType parameter
        /// </summary>
        public const string ResourceType = "resourceType";
        /// <summary>
        /// Contstant for OperationName parameter
        /// </summary>
        public const string OperationName = "operationName";
    }
}
