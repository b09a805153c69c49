/*
 * Checks whether a responsible doctor is available before an action and returns true or false;
 * CheckWithPrivileges also takes a prescription group, role and privilege flags.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface ICheckForResponsibleDoctor
    {
        bool Check(IContext context, String message);
        /// <summary>
        /// Unlike Check, it takes a separate message for when no suitable doctor is found.
        /// </summary>
        bool CheckWithPrivileges(IContext context, string message, string noSuitableDoctorFoundMessage, CodedString prescriptionGroup, string role, bool needsHResepterPrivilege, bool isHospital);

    }
}
