/*
 * Serializable outcome of checking a connection string: a ConnectionStringValidationResult value,
 * an error message, and the server version as both a description and a number string. The
 * constructor fixes all four values and accepts null for each text field without checks.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi.Anonymous
{
    [DataContract]
    public class VerifyConnectionStringResult
    {
        [DataMember]
        public ConnectionStringValidationResult Result { get; private set; }

        [DataMember]
        public string ErrorMessage { get; private set; }

        [DataMember]
        public string ServerVersionDescription { get; private set; }

        [DataMember]
        public string ServerVersionNumber { get; private set; }

        public VerifyConnectionStringResult( ConnectionStringValidationResult result, string errorMessage,
            string serverVersionDescription, string serverVersionNumber)
        {
            Result = result;
            ErrorMessage = errorMessage;
            ServerVersionDescription = serverVersionDescription; 
            ServerVersionNumber = serverVersionNumber;
        }
    }
}
