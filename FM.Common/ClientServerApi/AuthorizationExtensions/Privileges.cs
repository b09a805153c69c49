namespace FM.Common.ClientServerApi.AuthorizationExtensions
{
    /// <summary>
    /// No explicit values, so order defines the underlying numbers; append new privileges at the
    /// end.
    /// </summary>
    public enum Privileges
    {
        /// <summary>
        /// Team privilege
        /// </summary>
        ManageFestUpdates,
        /// <summary>
        /// Team privilege
        /// </summary>
        ViewMessageLog
	}
}
