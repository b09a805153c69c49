using VALMEBEX.Common.Logging;

namespace VALMEBEX.WebReports.Framework.Authorization
{
    public interface IUserInstitutionAccess
    {
        bool HasAccessToInstitution(string userName, string herId);
        bool HasAccessToAnyInstitution(string userName);
    }
}
