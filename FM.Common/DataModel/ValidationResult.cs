/*
 * Carries the outcome of a validation: a new TEpjApiSvar holding the return code, an optional
 * patient, a validity flag and credentials built from the optional user name and password.
 */
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework.Wcf;

namespace FM.Common.DataModel
{
    public class ValidationResult<TEpjApiSvar> where TEpjApiSvar : IEpjApiSvar, new()
    {
        public TEpjApiSvar EpjApiSvar { get; private set; }
        public PatientItem Patient { get; set; }
        public bool IsValid { get; private set; }
        public IWcfServiceCredentials ServiceCredentials { get; private set; }

        public string Message
        {
            // The response is copied to a local, changed and assigned back, so the message is kept
            // even when TEpjApiSvar is a struct whose getter returns a copy.
            set
            {
                var epjApiSvar = EpjApiSvar;
                epjApiSvar.InternFeilmelding = value;
                EpjApiSvar = epjApiSvar;
            }
        }

        /// <summary>
        /// IsValid defaults to false. The credentials are always created, even when the user name
        /// and password are null.
        /// </summary>
        public ValidationResult(int returnCode, string userName = null, string password = null, PatientItem patient = null, bool isValid = false)
        {
            var epjApiSvar = new TEpjApiSvar();
            epjApiSvar.Returkode = returnCode;
            EpjApiSvar = epjApiSvar;
            Patient = patient;
            IsValid = isValid;
            ServiceCredentials = new WcfServiceCredentials(userName, password);
        }
    }
}
