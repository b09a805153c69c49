/*
 * Four named button modes; no behaviour is attached here.
 */
namespace FM.Client.ViewModel.HelperClasses.S00
{
    public enum RfQueryButtonBehaviour
    {
        Disabled,
        QueryOnly,
        SamstemmingFromCache,
        QueryOrSamstemmingFromCache
    }
}
