using FM.Common.DataModel.ApiCodes;

namespace FM.Common.DataModel.EpjApi
{
    /// <summary>
    /// Why EpjApiPatientValidator rejects a patient; the value is the Returkode the reply carries
    /// (the API's ReturnCode values).
    /// </summary>
    public enum EpjApiResultType
    {
        PATIENT_NO_VALID_ID = ReturnCode.PatientIdentifierMissing,
        INVALID_PAT_ID = ReturnCode.PatientIdentifierMissing,
        MISSING_PATIENT_DATA = ReturnCode.PatientInformationIncomplete,
        INVALID_FASTLEGE_HPR_ID = ReturnCode.OtherContentError,
        INVALID_RESPONSIBLEDOC_ROLE = ReturnCode.OtherContentError
    }
}
