namespace FM.Common.DataModel.ApiCodes
{
    /// <summary>
    /// Numeric return codes of the patient-record API; only Ok (0) means success.
    /// </summary>
    public static class ReturnCode
    {
        public const int Ok = 0;
        public const int UserNotAuthorized = 1;
        public const int InternalSystemError = 2;
        public const int XmlDocumentNotValid = 3;
        public const int UserInterfaceBlocked = 4;
        public const int PatientNotRegistered = 5;
        public const int PatientIdentifierMissing = 6;
        public const int OtherContentError = 7;
        public const int PossiblyUnsavedChanges = 8;
        /// <summary>
        /// No code 10 is defined; clients must not assume the numbers run without gaps.
        /// </summary>
        public const int UnsentMessages = 9;
        public const int PatientInformationIncomplete = 11;
        public const int PatientAllreadyExists = 12;

        // Names the EPJ API's validator helpers use for the codes above: a request the helpers reject
        // (unknown HER id, no or several matching institutions) is a content error.
        public const int OK = Ok;
        public const int Unauthorized = UserNotAuthorized;
        public const int InternalServerError = InternalSystemError;
        public const int Fatal = OtherContentError;
    }
}
