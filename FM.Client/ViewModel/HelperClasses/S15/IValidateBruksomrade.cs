
/*
 * Checks whether a Bruksomrade string is valid, returning true or false.
 */
namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IValidateBruksomrade
    {
        bool IsValid(string value);
    }
}
