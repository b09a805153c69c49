/*
 * Declares two private helper types nested in the repository: a two-valued product group, and a
 * struct that holds a prescription's related entity records together in one value.
 */
using System.Collections.Generic;
using FM.Core.Repositories.Impl;
using PrescriptionEntity = FM.Core.Repositories.Impl.PrescriptionEntity;
using TreatmentEntity = FM.Core.Repositories.Impl.TreatmentEntity;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository for VibItems
    /// </summary>
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Nib is pinned to 0, so a default or uninitialised ProductGroup reads as Nib.
        /// </summary>
        private enum ProductGroup
        {
            Nib = 0,
            Fib = 1
        }

        /// <summary>
        /// As a struct, copies share the same entity objects and lists; its list fields stay null
        /// until assigned.
        /// </summary>
        private struct Entities
        {
            public PrescriptionEntity Prescription;

            public TreatmentEntity Treatment;

            public PrescriptionVersionEntity PrescriptionVersion;

            public List<DocumentEntity> Documents;

            public List<PrescriptionMedicationWarningIgnoreListEntity> PrescriptionMedicationWarningIgnoreList;

            public List<PrescriptionActiveIngredientEntity> PrescriptionActiveIngredientList;

            public List<PrescriptionSortedStrengthEntity> PrescriptionSortedStrengthList;

            public List<PrescriptionFestConditionEntity> PrescriptionFestConditionList;

            public PrescriptionAnticoagulantEntity PrescriptionAnticoagulant;
        }
    }
}
