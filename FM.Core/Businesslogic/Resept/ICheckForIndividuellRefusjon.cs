/*
 * Decides whether individual refusjon was applied for, from legemiddel or handelsvare documents, a
 * refusjon hjemmel, optional medication ids and HelfoApplication entries; the nullable bool allows
 * a third, null outcome.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Resept
{
    public interface ICheckForIndividuellRefusjon
{
        bool? IsSoktIndividRefusjon(ReseptDokLegemiddel legemiddelDok, ReseptDokHandelsvare handelsvareDok, CodedValue refusionshjemmel, Guid? freeTextMedicationId, Guid? preparationId, IList<HelfoApplication> helfoApplications);
    }
}
