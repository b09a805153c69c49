/*
 * Declares ways to open the create-template screen, either from an existing VibItemInfoBase or
 * from prescription data for a Nib, Fib or Lib template. The variants that start from prescription
 * data return a bool. They also accept an optional initial organization id and a personalOnly
 * flag, which default to null and false.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public interface IS62CreateNewPrescriptionTemplatePresenter
    {
        void ShowCreateNewTemplate(VibItemInfoBase prescription, bool personalOnly=false);

        bool ShowCreateNewNibTemplateFromPrescriptionData(HandelsvarePrescriptionData prescriptionData, string templateName, Guid? initialOrgId = null, bool personalOnly = false);

        bool ShowCreateNewFibTemplateFromPrescriptionData(HandelsvarePrescriptionData prescriptionData, string templateName, Guid? initialOrgId = null, bool personalOnly = false);

        bool ShowCreateNewLibTemplateFromPrescriptionData(MedicationPrescriptionData prescriptionData, string templateName, Guid? initialOrgId = null, bool personalOnly = false);
    }
}
