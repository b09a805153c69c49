/*
 * Maintains the medication search index through a full reindex with logging, indexing of single
 * free-text medications, preparations and templates within a caller's FmDataContext, and deletion
 * of preparation and template indexes by id. Preparation indexing saves entities unless
 * saveEntities is false. It can also move templates between organization units and regenerate
 * dosing for single items or one kortdose value.
 */
using System;
using System.Collections.Generic;
using FM.Core.Repositories.Impl;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    public interface IMedicationSearchIndexer
    {
        void ReIndex(IConsoleLogger logger);

        void IndexOrReindexSingleFreeTextMedication(FmDataContext db, FreeTextMedicationEntity entity);

        MedicationSearchData IndexSinglePreparation(FmDataContext db, Preparation entity, bool saveEntities = true);

        void IndexSingleTemplate(FmDataContext db, PrescriptionTemplateEntity entity, VibItem prescription = null);

        void DeletePreparationIndex(Guid id);

        void DeleteTemplateIndex(Guid id);

        void UpdateOrganizationUnitForTemplates(Guid oldOrganizationId, Guid newOrganizationId);

        void ReindexTemplate(FmDataContext db, PrescriptionTemplateEntity template);

        void RegenerateDosingForSingleItem(IEnumerable<string> medicationId = null, string freetextId = null, string preparationId = null);

        void RegenerateForSingleKortdose(string kortdoseValue);
    }
}
