namespace FM.Common.DataModel
{
    public static class RfConstants
    {
        /// <summary>
        /// Status code compared against replies from Rf; it is a mutable static field, so any code
        /// can reassign it.
        /// </summary>
        public static string PatientHasBlockedUser = "364";  // Pasienten har reservert seg mot at elektroniske resepter, e-resepter, skrives ut på vegne av bruker
    }
}
