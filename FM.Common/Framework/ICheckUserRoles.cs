/*
 * Declares role checks on a User, each with isAuthenticated defaulting to true, plus two methods
 * that return role text as strings instead of a bool.
 */
using FM.Common.DataModel;

namespace FM.Common.Framework
{
    public interface ICheckUserRoles
    {
        bool IsAdmin(User user, bool isAuthenticated = true);
        bool IsNurse(User user, bool isAuthenticated = true);
        bool IsDoctor(User user, bool isAuthenticated = true);
        string GetUserRoleDescription(User user);
        string TranslateAllRoles(User user);
        bool IsAssistant(User user, bool isAuthenticated = true);
        bool IsDentist(User user, bool isAuthenticated = true);
    }
}
