/*
 * Builds a report of prescriptions for a chosen set of medicines over a date range, grouped by
 * ward within one institution. LoadReportData expands the chosen medicines into every matching id,
 * queries the ids of matching prescriptions, loads those items and their patients, and keeps each
 * item only if its responsible organisation passes the ward filter. Each kept item becomes one
 * prescription row, with its deliveries, under its ward. All service lookups made by
 * LoadReportData, including those in GetAllMedicationIds, happen inside the single RequestScope it
 * opens.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.WebReports.Models;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace FM.WebReports.FmDataAccess
{
    public class HReseptReportRepository : IHReseptReportRepository
    {
        private readonly IServiceLocator locator;

        public HReseptReportRepository(IServiceLocator locator)
        {
            this.locator = locator;
        }

        public HReport LoadReportData(string institutionHerId, string institutionName, string selectedWardName, DateTime dateFrom, DateTime dateTo, AllowedMedications includedMedications)
        {
            using (new RequestScope())
            {
                var vibItemRepository = locator.Get<IVibItemRepository>();
                var patientRepository = locator.Get<IPatientRepository>();
                var contextProvider = locator.Get<IDataContextProvider>();
                var serverConfiguration = locator.Get<IServerConfiguration>();
                var wardsCollectionRepository = locator.Get<IWardsCollectionRepository>();

                // The header is built before the empty check so that an empty report still shows
                // the period.
                var headerText = string.Format("{0} {1:dd. MMMM yyyy} {2} {3:dd. MMMM yyyy}", I18NProperties.Instance.WebReportsFrom, dateFrom, I18NProperties.Instance.WebReportsTo, dateTo);
                // With no medicine chosen, an empty report is returned and no database query runs.
                if (includedMedications == null || includedMedications.AllowedMedication == null || !includedMedications.AllowedMedication.Any())
                {
                    return new HReport(institutionName, headerText);
                }

                var includedMedicationIds = GetAllMedicationIds(includedMedications);

                var start_time = dateFrom.Date;
                // The end is exclusive and falls at midnight after dateTo, so all of that day is
                // included; for example 1 to 3 March gives the window from 1 March 00:00 up to but
                // not including 4 March 00:00.
                var end_time = dateTo.Date.AddDays(1);

                var itemIds = GetMatchingVibItemIds(contextProvider, start_time, end_time, includedMedicationIds);

                var vibItems = vibItemRepository.LoadVibItemsByIds(itemIds).ToList();
                // Each distinct patient is fetched once, so items that share a patient reuse one
                // lookup; the loop's indexer always finds its key because the keys come from the
                // same item list.
                var patientsDictList = vibItems.Select(x => x.PatientId).Distinct().ToDictionary(patientId => patientId, patientId => patientRepository.GetPatientById(patientId, false)); //Because of performance issues.
                var result = new HReport(institutionName, headerText);
                foreach (var vibItem in vibItems)
                {
                    var responsibleOrganisation = vibItem.PrescriptionProperties.ResponsibleOrganisation;
                    // The ward check opens a new data context and runs a query for every item.
                    if (ShouldIncludeItem(contextProvider, institutionHerId, selectedWardName, responsibleOrganisation, wardsCollectionRepository))
                    {
                        // Items without a responsible organisation go under a localized
                        // unknown-ward name; they reach this point only when no ward is selected.
                        var wardName = responsibleOrganisation == null ? I18NProperties.Instance.WebReportsUnknownWard : responsibleOrganisation.OrganisationName;
                        var ward = result.GetWard(wardName);

                        var prescription = CreatePrescriptionFromVibItem(vibItem, patientsDictList[vibItem.PatientId], serverConfiguration.ShowLastNameFirstInFullName);

                        ward.AddPrescription(prescription);
                    }
                }

                return result;
            }
        }

        private static HReportPrescription CreatePrescriptionFromVibItem(VibItem vibItem, PatientItem patient, bool showLastNameFirstInFullName)
        {
            var viewer = new VALMEBEX.Common.DataModel.Viewer.LibViewer(vibItem);
            // The patient's main address is tried first, then the other addresses; the first one
            // with a County supplies the county column, which is otherwise an empty string.
            var patientAddress = new[] { patient.Patient.Address }.Union(patient.PatientAddress).FirstOrDefault(x => x.County != null);
            // The reimbursement basis is shortened and its leading § is removed, and the create
            // date uses the current culture's short date format.
            var prescription = new HReportPrescription(vibItem.Id, patient.FullName, patient.Patient.IdentityText, vibItem.PrescriptionName,
                Common.DataModel.Viewer.ReseptViewerBase.MinimizeRefusjonsHjemmel(viewer.Refusjonshjemmel).TrimStart('§'), viewer.CreateDate.ToString("d"),
                patientAddress != null ? patientAddress.County.V : "", viewer.PrescriberName(showLastNameFirstInFullName));

            // Deliveries are added already sorted by date.
            foreach (var deliveryDto in GetDeliveries(vibItem.DeliveryInfo))
            {
                prescription.Deliveries.Add(deliveryDto);
            }

            return prescription;
        }

        /// <summary>
        /// An item with an organisation must name a ward under the institution's hierarchy. If a
        /// ward is selected, the organisation name must equal it exactly, which is a case-sensitive
        /// match. An item with no organisation passes only when no ward is selected.
        /// </summary>
        private static bool ShouldIncludeItem(IDataContextProvider dataContextProvider, string institutionHerId, string selectedWardName, Organisation responsibleOrganisation, IWardsCollectionRepository wardsCollectionRepository)
        {
            using (var context = dataContextProvider.GetNewDataContext())
            {
                // These are the names of all hierarchy nodes whose root is the hierarchy
                // configured for the institution with this HerId; the query runs only when
                // Contains is called, while the context is still open.
                var includedWards = (from o in context.OrganizationHierarchyEntities
                                     join i in context.InstitutionConfigurationEntities on o.RootId equals i.OrganizationHierarchyId
                                     where i.HerId == institutionHerId
                                     select o.Name);

                if (responsibleOrganisation != null && !includedWards.Contains(responsibleOrganisation.OrganisationName))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(selectedWardName)
                    && (responsibleOrganisation == null || responsibleOrganisation.OrganisationName == null || !responsibleOrganisation.OrganisationName.Equals(selectedWardName)))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// A prescription matches if any version was created in the window, or if it has an M6 or
        /// M8 message received in the window. That version must also be in the InRf state and be an
        /// electronic or printout prescription. The prescription must be flagged IsLib, use one of
        /// the medication ids and not be deleted, and a null IsDeleted counts as not deleted.
        /// </summary>
        private static IEnumerable<Guid> GetMatchingVibItemIds(IDataContextProvider dataContextProvider, DateTime startTime, DateTime endTime, List<string> medicationIds)
        {
            IList<Guid> itemIds;

            using (var context = dataContextProvider.GetNewDataContext())
            {
                // The join yields one row per version, so Distinct collapses a prescription with
                // several matching versions into one id.
                itemIds = (from p in context.PrescriptionEntities
                           from v in p.PrescriptionVersionEntities
                           where p.IsLib
                                 && (
                                     ((v.Created >= startTime && v.Created < endTime))
                                     || (p.PrescriptionMessageEntities.Any(x => ((x.MessageType == CodingSystems.MessageType.MessageTypeM6().V
                                                                                  || x.MessageType == CodingSystems.MessageType.MessageTypeM8().V) &&
                                                                                 x.Received >= startTime && x.Received < endTime)))
                                    )
                                 && medicationIds.Contains(p.MedicationId)
                                 && v.CurrentState == VibItemStates.InRf.V
                                 && !p.IsDeleted.GetValueOrDefault(false)
                                 && (v.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription.V
                                     || v.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription.V)
                           select p.Id).Distinct().ToList();
            }

            // The ids are materialized with ToList inside the using block, so the query runs
            // before the context is disposed.
            return itemIds;
        }

        /// <summary>
        /// M6 and M8 deliveries are merged, with Union dropping equal entries, and sorted by
        /// delivery date in ascending order. The sequence is lazy and is only evaluated when
        /// CreatePrescriptionFromVibItem enumerates it.
        /// </summary>
        private static IEnumerable<HReportDelivery> GetDeliveries(DeliveryInfo deliveryInfo)
        {
            return deliveryInfo
                .M6Items
                .Select(x => x.UtleveringsrapportRekvirent.Utlevering)
                .Union(deliveryInfo.M8Items.Select(x => x.UtleveringsrapportFastlege.Utlevering))
                .OrderBy(x => x.Utleveringsdato)
                .Select(utlevering => new HReportDelivery(utlevering.Utleveringsdato.ToString("d"), GetDeliveredMedicineName(utlevering), GetDeliveredAmount(utlevering.ReseptDokLegemiddel)));
        }


        /// <summary>
        /// Expands the chosen medicines into every id a prescription may hold. A Merkevare adds its
        /// packages' Varenr. A Virkestoff adds its Merkevare ids and their packages' Varenr.
        /// </summary>
        public List<string> GetAllMedicationIds(AllowedMedications includedMedications)
        {
            var legemiddelMapper = locator.Get<ILegemiddelMapper>();
            var legemiddelRepository = locator.Get<ILegemiddelRepository>();

            //add all users selections
            var ids = new List<string>(includedMedications.AllowedMedication.Select(x => x.Id));

            // Items of any other type add only their own id. A Merkevare or Virkestoff that cannot
            // be found adds nothing beyond its own id.
            foreach (var item in includedMedications.AllowedMedication)
            {
                if (item.Type == HReseptMedicationType.LegemiddelMerkevare)
                {
                    var merkevare = legemiddelRepository.GetLegemiddelMerkevare(item.Id);
                    if (merkevare != null)
                    {
                        var legemidler = legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(merkevare.LegemiddelMerkevare, true);
                        ids.AddRange(legemidler.Select(x => x.Legemiddelpakning.Varenr));
                    }
                }

                if (item.Type == HReseptMedicationType.LegemiddelVirkestoff)
                {
                    var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(item.Id);
                    if (virkestoff != null)
                    {
                        var merkevarer = legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(virkestoff.LegemiddelVirkestoff, true);
                        // Packages are reached only through a Merkevare, so a Virkestoff first
                        // adds its Merkevare ids and then their packages' Varenr.
                        ids.AddRange(merkevarer.Select(x => x.Id));

                        //this needs to to select one more step since Merkevare need to be first.
                        var legemidler2 = merkevarer.SelectMany(m => legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(m.LegemiddelMerkevare, true));
                        ids.AddRange(legemidler2.Select(x => x.Legemiddelpakning.Varenr));
                    }
                }
            }

            // Overlapping choices repeat ids; for example, a Merkevare chosen together with its
            // own Virkestoff adds the same Varenr twice, and Distinct keeps one copy.
            return ids.Distinct().ToList();
        }

        /// <summary>
        /// The name comes from the first form present, checked in this order: blend, Merkevare,
        /// package, Virkestoff. It is empty when none is present or the delivery has no
        /// ReseptDokLegemiddel.
        /// </summary>
        private static string GetDeliveredMedicineName(Common.DataModel.Utlevering.V2013_10_08.Utlevering utlevering)
        {
            var deliveredMedicineName = "";
            if (utlevering.ReseptDokLegemiddel != null)
            {
                var medication = utlevering.ReseptDokLegemiddel.Forskrivning;
                if (medication.Legemiddelblanding != null)
                {
                    deliveredMedicineName = medication.Legemiddelblanding.Navn;
                }
                else if (medication.LegemiddelMerkevare != null)
                {
                    deliveredMedicineName = medication.LegemiddelMerkevare.NavnFormStyrke;
                }
                else if (medication.Legemiddelpakning != null)
                {
                    deliveredMedicineName = medication.Legemiddelpakning.NavnFormStyrke;
                }
                else if (medication.LegemiddelVirkestoff != null)
                {
                    deliveredMedicineName = medication.LegemiddelVirkestoff.NavnFormStyrke;
                }
            }

            return deliveredMedicineName;
        }

        /// <summary>
        /// For a package the amount is the count and the package info, so a missing Antall of 2
        /// becomes "2 x " followed by the package text, and a missing count shows as 0. Otherwise
        /// the amount is the Mengde value followed by its unit. It is empty when neither is
        /// present.
        /// </summary>
        private static string GetDeliveredAmount(Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel reseptDok)
        {
            var deliveredAmount = string.Empty;
            if (reseptDok != null)
            {
                if (reseptDok.Forskrivning.Legemiddelpakning != null)
                {
                    deliveredAmount = string.Format("{0} x {1}", reseptDok.Antall.GetValueOrDefault(), Common.DataModel.Viewer.PakningsInfoFormatter.AsString(reseptDok.Forskrivning.Legemiddelpakning.PakningsinfoResept));
                }
                else if (reseptDok.Mengde != null)
                {
                    deliveredAmount = string.Format("{0} {1}", reseptDok.Mengde.V.GetValueOrDefault(), reseptDok.Mengde.U);
                }
            }

            return deliveredAmount;
        }
    }
}
