
/*
 * Answers whether a named user may see one institution, or any.
 */
namespace FM.WebReports.Framework.Authorization
{
    public interface IUserInstitutionAccess
    {
        bool HasAccessToInstitution(string userName, string herId);
        bool HasAccessToAnyInstitution(string userName);
    }
}
