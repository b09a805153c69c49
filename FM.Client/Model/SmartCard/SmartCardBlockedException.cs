/*
 * Subclass of the smart-card failure exception; its constructor only forwards the inner exception.
 */
using System;

namespace FM.Client.Model.SmartCard
{
    public class SmartCardBlockedException : SmartCardFailureException
    {
        public SmartCardBlockedException(Exception innerException) : base(innerException)
        {
        }
    }
}
