/*
 * Creates and renews prescriptions and edits templates without being passed a medicine object.
 * CreateNewPrescription returns a list of Guids and renewal returns VibItemInfoBase.
 * CreateTemplate returns a bool, with an optional org id and a global flag.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Client.View.Presenters
{
    public interface IS19NewFoodstuffPresenter
    {
        IList<Guid> CreateNewPrescription();
        VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, bool prescriptionBeingEdited, PrivilegeWarning privilegeWarning);

        void EditTemplate(VibItem template, string templateId, string templateName);
        bool CreateTemplate(Guid? initialOrgId = null, bool isGlobal = false);
    }
}
