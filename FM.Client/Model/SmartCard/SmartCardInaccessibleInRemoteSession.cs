using System;

namespace FM.Client.Model.SmartCard
{
    /// <summary>
    /// Thrown when an operation which requires the actual smart-card information is made,
    /// but the smart-card information is not available in the current session.
    /// </summary>
    public class SmartCardInaccessibleInRemoteSession : SmartCardFailureException
    {
        /// <summary>
        /// Derives from SmartCardFailureException, so a catch for the base type also covers it.
        /// </summary>
        public SmartCardInaccessibleInRemoteSession(Exception innerException) : base(innerException)
        {
        }
    }
}
