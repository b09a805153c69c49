/*
 * Subclass of the smart-card failure exception; its constructor only forwards the inner exception.
 */
using System;

namespace FM.Client.Model.SmartCard
{
    public class SmartCardPinIncorrectException : SmartCardFailureException
    {
        public SmartCardPinIncorrectException(Exception innerException) : base(innerException)
        {
        }
    }
}
