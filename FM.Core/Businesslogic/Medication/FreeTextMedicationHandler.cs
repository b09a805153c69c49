/*
 * Coordinates free-text medication storage: each call converts through the injected converter and
 * reads or writes through the repository. Saving applies a privilege rule that can store a record
 * as inactive. Lookup by prescription narrows candidates in the repository by several fields. It
 * then accepts a candidate only when its converted display name equals the prescription's text
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public class FreeTextMedicationHandler : IFreeTextMedicationHandler
    {
        private readonly IFreeTextMedicationConverter converter;
        private readonly IFreeTextMedicationRepository repo;
        private readonly IUserInformation user;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public FreeTextMedicationHandler(IFreeTextMedicationConverter converter, IFreeTextMedicationRepository repo, IUserInformation user, ICheckUserPrivilege checkUserPrivilege)
        {
            this.converter = converter;
            this.repo = repo;
            this.user = user;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        /// <summary>
        /// Returns the id produced by the repository save. When the current user lacks the
        /// local-medication privilege and the scope isn't Global, the record is still saved, but
        /// with Active forced to false, overriding whatever IsActive the caller sent.
        /// </summary>
        public Guid SaveFreeTextMedication(FreeTextMedicationData data)
        {
            var entity = converter.ConvertToEntity(data);
            if (!checkUserPrivilege.CanManageLocalMedications(user.User, user.IsUserAuthenticated, false) && data.Scope != TemplateScope.Global)
            {
                entity.Active = false;
            }
            return repo.SaveFreeTextMedication(entity);
        }

        public FreeTextMedication LoadFreeTextMedication(Guid id)
        {
            // A missing record yields null here, since ConvertToFreeTextMedication returns null
            // for a null entity.
            return converter.ConvertToFreeTextMedication(repo.LoadFreeTextMedication(id));
        }

        public IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria)
        {
            var entities = repo.LoadByCriteria(criteria);
            return entities.Select(entity => converter.ConvertToFreeTextMedicationData(entity)).ToList();
        }

        public FreeTextMedicationData LoadFreeTextMedicationData(Guid id)
        {
            return converter.ConvertToFreeTextMedicationData(repo.LoadFreeTextMedication(id));
        }

        public FreeTextMedication GetAFreeTextMedicationThatMatchesPrescription(ReseptDokLegemiddel prescriptionDocument)
        {
            if (prescriptionDocument == null)
            {
                throw new ArgumentFaultException("Unable to find free text medication for the prescription since no prescription was specified (null).");
            }
            var prescription = prescriptionDocument.Forskrivning.LegemiddelMerkevare;
            if (prescription == null)
            {
                throw new ArgumentFaultException("Unable to find free text medication for the prescription since the prescription does not contain a LegemiddelMerkevare.");
            }
            // A non-blank Id is taken to mean the prescription names a catalogued product rather
            // than a free-text one, so it is rejected.
            if (!String.IsNullOrWhiteSpace(prescription.Id))
            {
                throw new ArgumentFaultException("Unable to find free text medication for the prescription since the prescription does not contain a free text medication.");
            }

            // We need to load a selection of medications based on the name, atc, form, producer and prescription group.
            string atc = prescription.Atc != null ? prescription.Atc.V : null;
            // The form filter uses the form's display text, not its code value.
            string formCode = prescription.LegemiddelformKort != null ? prescription.LegemiddelformKort.DN : null;
            string group = prescription.Reseptgruppe.V;
            string producer = prescription.ProduktInfo != null ? prescription.ProduktInfo.Produsent : null;

            var candidates = repo.LoadByNameAtcStrengthFormGroupAndProducer(prescription.Varenavn, atc, formCode, group, producer);

            /* Check if the name, strength and form of the candidates are an exact match when compared to the prescription */
            foreach (var candidate in candidates)
            {
                var convertedCandidate = converter.ConvertToFreeTextMedication(candidate);
                if (convertedCandidate != null && convertedCandidate.LegemiddelMerkevare.NavnFormStyrke == prescription.NavnFormStyrke)
                {
                    return convertedCandidate;
                }
            }

            return null;
        }
    }
}
