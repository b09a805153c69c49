namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Validation of the application server's configuration, as AdminDashboardLoader takes it from
    /// the container; the contract has no members yet, so there is nothing to validate.
    /// </summary>
    public class ValidateApplicationServerConfiguration : IValidateApplicationServerConfiguration
    {
    }
}
