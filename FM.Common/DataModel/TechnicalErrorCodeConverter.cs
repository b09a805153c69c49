/*
 * Maps a nullable TechnicalErrorCode to a single letter.
 */
namespace FM.Common.DataModel
{
    public static class TechnicalErrorCodeConverter
    {
        /// <summary>
        /// Six codes map to C, M, S, T, U and X, e.g. TimeOut gives 'T' and SecurityFault gives
        /// 'X'; null or any other value matches no case and returns null.
        /// </summary>
        public static char? ToChar(TechnicalErrorCode? type)
        {
            char? result = null;

            switch (type)
            {
                case TechnicalErrorCode.CommunicationCertificateError:
                    result = 'C';
                    break;
                case TechnicalErrorCode.MessageFault:
                    result = 'M';
                    break;
                case TechnicalErrorCode.ServiceNotReachable:
                    result = 'S';
                    break;
                case TechnicalErrorCode.TimeOut:
                    result = 'T';
                    break;
                case TechnicalErrorCode.UnknownFault:
                    result = 'U';
                    break;
                case TechnicalErrorCode.SecurityFault:
                    result = 'X';
                    break;
            }

            return result;
        }
    }
}
