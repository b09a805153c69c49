/*
 * Handles free-text medication entities. It saves them (returning a Guid), loads them by id, by
 * five name fields or by search criteria, and lists all or active ones. It also toggles activity
 * and copies or moves between source and target Guids.
 */
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface IFreeTextMedicationRepository
    {
        Guid SaveFreeTextMedication(FreeTextMedicationEntity entity);

        FreeTextMedicationEntity LoadFreeTextMedication(Guid id);

        IEnumerable<FreeTextMedicationEntity> GetAll();

        IEnumerable<FreeTextMedicationEntity> GetAllActive();

        /// <summary>
        /// Matches on five strings: varenavn, atc, form, prescription group and producer.
        /// </summary>
        IList<FreeTextMedicationEntity> LoadByNameAtcStrengthFormGroupAndProducer(string varenavn, string atc, string form, string prescriptionGroup, string producer);

        void SetMedicationActive(Guid id, bool active);

        IList<FreeTextMedicationEntity> LoadByCriteria(AllTypesTemplateSearchCriteria criteria);

        void CopyFreeTextMedication(Guid source, Guid target);

        void MoveFreeTextMedication(Guid source, Guid target);
    }
}
