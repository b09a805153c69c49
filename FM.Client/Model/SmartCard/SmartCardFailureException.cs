/*
 * Root smart-card exception: reuses the inner exception's message, so the inner exception must be
 * non-null.
 */
using System;

namespace FM.Client.Model.SmartCard
{
    public class SmartCardFailureException : Exception
    {
        public SmartCardFailureException(Exception innerException) : base(innerException.Message, innerException)
        {
        }
    }
}
