/*
 * Works out the status of applications for a medication, free-text medication or preparation,
 * checked against a reimbursement basis and a list of existing HelfoApplication entries. It also
 * lists related LegemiddelMerkevare items that have a valid application. The translations list is
 * optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;

namespace FM.Common.DataModel.Viewer
{
    public interface IHelfoApplicationStatusProvider
    {
        IList<HelfoApplicationProxy> GetStatus(
            ILegemiddel medication,
            Guid? freeTextMedicationId,
            Guid? preparationId,
            CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications,
            IList<string> translations = null);

        List<LegemiddelMerkevare> GetRelatedMedicationsWithValidApplication(
            ILegemiddel medication,
            Guid? freeTextMedicationId,
            CodedValue reimbursmentBasis, IList<HelfoApplication> helfoApplications);
    }
}
