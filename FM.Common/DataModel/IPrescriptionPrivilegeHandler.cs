/*
 * Checks a privilege level against a prescription group, and filters a list of users by their
 * privileges for that group.
 */
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public interface IPrescriptionPrivilegeHandler
    {
        bool HasPrivileges(CodedString prescriptionGroup, PrescriptionPrivileges privilege);
        IEnumerable<User> FilterListBasedOnPrivileges(IEnumerable<User> users, CodedString prescriptionGroup);
    }
}
