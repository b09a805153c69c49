/*
 * One parameterless Show call whose outcome comes back as a DischargeActionResult.
 */
namespace FM.Client.View.Presenters
{
    public interface IS105PatientDischargeMessagePresenter
    {
        DischargeActionResult Show();
    }
}
