/*
 * Returns a display name for a user: the Windows account's full name when the lookup works,
 * otherwise the identity name.
 */
using System.DirectoryServices;
using System.Security.Principal;

namespace FM.WebReports.Framework
{
    public static class PrincipalExtentions
    {
        public static string FullName(this IPrincipal principal)
        {
            if (principal.Identity is WindowsIdentity)
            {
                var fullName = string.Empty;
                
                try
                {
                    using (var dirEntry = new DirectoryEntry("WinNT://" + principal.Identity.Name.Replace('\\', '/')))
                    {
                        fullName = (string)dirEntry.Properties["FullName"][0];
                    }
                }
                catch (System.Exception)
                {
                }

                // An empty or blank directory name also falls back to the login name.
                if (string.IsNullOrWhiteSpace(fullName))
                {
                    fullName = principal.Identity.Name;
                }

                return fullName;
            }
                
            return principal.Identity.Name;
        }
    }
}
