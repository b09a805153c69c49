namespace FM.Common.DataModel
{
    /// <summary>
    /// This class provides all the constants (strings) that are used in more than one
    /// place. These strings are typically (but not necessarily) not shown in the user interface.
    /// </summary>
    public static class StringConstants
    {
        /// <summary>
        /// The inactive producer.
        /// </summary>
        public static string ProducerUnkown = "Ukjent";

        /// <summary>
        /// Fallback text for a missing usage instruction; held in one place so every writer puts
        /// the same text in the document.
        /// </summary>
        public static string DefaultBruksveiledning = "Ikke oppgitt";
        public static string DefaultRecallReason = "Ikke oppgitt";
        public static string ActiveIngredientNotSpecified = "(ikke angitt)";
        /// <summary>
        /// Compared as a prefix of stored ATC codes, so changing this text would stop recognition
        /// of codes already written with it.
        /// </summary>
        public static string NonExistingAtcCodeStart = "Ikke angit";

        /// <summary>
        /// The current version of the XML document created by FM.
        /// </summary>
        public static string XmlVersion = "1.0";

        /// <summary>
        /// The encoding used when serializing an XML document created by FM.
        /// </summary>
        public static string XmlEncoding = System.Text.Encoding.UTF8.HeaderName;

        /// <summary>
        /// Provides an XML standard declaration, which includes XML version and encoding used.
        ///
        /// Note that we don't have a space after the question mark and before the 'xml'.
        /// MPK doesn't like this.
        /// </summary>
        public static string XmlDeclaration = string.Format("<?xml version=\"{0}\" encoding=\"{1}\"?>\n", XmlVersion, XmlEncoding);
    }
}
