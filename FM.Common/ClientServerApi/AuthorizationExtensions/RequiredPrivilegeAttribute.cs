using System;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.AuthorizationExtensions
{
    /// <summary>
    /// Applying this attribute to a given operation contract restricts its use to 
    /// users with the given service privilege -- see ServicePrivileges for more information
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class RequiredPrivilegeAttribute : Attribute
    {
        public CodedString Privilege { get; private set; }

        /// <summary>
        /// Only the two listed privileges map to a coded value. Any other value leaves Privilege
        /// null.
        /// </summary>
        public RequiredPrivilegeAttribute(Privileges privilege )
        {
            switch( privilege ) 
            {
                case Privileges.ManageFestUpdates:
                    Privilege = CodingSystems.UserPrivileges.ManageFestUpdates;
                    break;
                case Privileges.ViewMessageLog:
                    Privilege = CodingSystems.UserPrivileges.ViewMessageLog;
                    break;
                default:
                    Privilege = null;
                    break;
            }
        }
    }
}
