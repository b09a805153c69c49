/*
 * An exception that carries a title, a message and optional details for display; the message is
 * also passed to the base Exception, so both read the same.
 */
using System;

namespace FM.Client.Model
{
    public class ApplicationErrorException : Exception
    {
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }

        public ApplicationErrorException(string errorTitle, string errorMessage, string errorDetails = null) : base(errorMessage)
        {
            ErrorTitle = errorTitle;
            ErrorMessage = errorMessage;
            ErrorDetails = errorDetails;
        }
    }
}
