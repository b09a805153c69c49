namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Validation of the application server's configuration. AdminDashboardLoader takes it from the
    /// container and uses no member of it yet.
    /// </summary>
    public interface IValidateApplicationServerConfiguration
    {
    }
}
