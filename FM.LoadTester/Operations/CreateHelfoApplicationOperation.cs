/*
 * Drives one pass of server traffic around a Helfo application for a test patient. Run takes the
 * prescribed medication from a VIB library item and resolves it to a LegemiddelMerkevare. It then
 * requests refund codes and related merkevare data, asks for an unsigned M2, and searches for
 * medicines, reading warnings and details for one random hit. Finally it reads 3a codes, sends a
 * signed M2 as the application and fetches medication related to the original item. Service
 * results are discarded except where a later call needs them. Initialize must run before Run so
 * that the shared patient and M2 test data are ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    public class CreateHelfoApplicationOperation: ICreateHelfoApplicationOperation
    {
        private readonly IPatientTestData patientTestData;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfRefusjonService refusjonService;
        private readonly IWcfMessageRequestService messageRequestService;
        private readonly IWcfMedicationSearchService medicationSearchService;
        private readonly IWcfApplicationService applicationService;
        private readonly IVibItemTestData vibItemTestData;
        private readonly IM2TestData m2TestData;

        public CreateHelfoApplicationOperation(
            IPatientTestData patientTestData,
            IWcfMedicationService medicationService,
            IWcfRefusjonService refusjonService,
            IWcfMessageRequestService messageRequestService,
            IWcfMedicationSearchService medicationSearchService,
            IWcfApplicationService applicationService,
            IVibItemTestData vibItemTestData,
            IM2TestData m2TestData)
        {
            this.patientTestData = patientTestData;
            this.medicationService = medicationService;
            this.refusjonService = refusjonService;
            this.messageRequestService = messageRequestService;
            this.medicationSearchService = medicationSearchService;
            this.applicationService = applicationService;
            this.vibItemTestData = vibItemTestData;
            this.m2TestData = m2TestData;
        }

        public void Initialize()
        {
            patientTestData.Initalize();
            m2TestData.Initalize();
        }

        public void Run()
        {
            var vibItem = vibItemTestData.GetLibItem();


            // The rest of Run starts from this medication. It may be a LegemiddelMerkevare, a
            // Legemiddelpakning or a LegemiddelVirkestoff, and the LegemiddelMerkevare method
            // below maps all three to a LegemiddelMerkevare.
            ILegemiddel legemiddel = vibItem.Prescription.Legemiddel;

            LegemiddelMerkevare legemiddelMerkevare = LegemiddelMerkevare(legemiddel);
            
            // The refund lookup takes the resolved merkevare's underlying XML element, wrapped in
            // a one-item list.
            refusjonService.GetRefusjonCodes(new List<XElement>
                {
                    legemiddelMerkevare.Untyped
                });

            medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(legemiddelMerkevare.Id);
            medicationService.GetOppfLegemiddelMerkevareByMerkevareId(legemiddelMerkevare.Id);

            Guid patientId = patientTestData.GetPatient().Id;
            messageRequestService.RequestUnsignedM2(patientId, null);

            // Searches for the fixed term "paracet" against the test patient's id; one random hit
            // then drives the warning and detail lookups.
            IList<MedicineSearchResultItem> searchResultItems = medicationSearchService.
                SearchWithNoCaveCheck("paracet", false, patientId, null);

            MedicineSearchResultItem searchItem = searchResultItems.GetRandomItemFromList();

            medicationSearchService.GetVarslingerBySearchId(searchItem.Type, searchItem.Id);
                

            medicationSearchService.GetVarslingerBySearchId(searchItem.Type, searchItem.Id);

            FetchSelectedSearchItem(searchItem);

            applicationService.Get3aCodes();

            var message = m2TestData.GetSignedM2Message();
            ((MsgHead)message).MsgInfo.MsgId = Guid.NewGuid().ToString();
            applicationService.SendHelfoApplication(message, patientId, false, null, null);

            FetchRelatedMedication(legemiddel);

        }

        /// <summary>
        /// Maps any supported medication to a LegemiddelMerkevare. A merkevare with an id is looked
        /// up again by that id and replaced by the first merkevare in the result, while one without
        /// an id is returned as it is. A Legemiddelpakning is looked up by its Varenr and a
        /// LegemiddelVirkestoff by its Id, each through ProcessMapping. Any other type throws
        /// ArgumentException naming that type.
        /// </summary>
        private LegemiddelMerkevare LegemiddelMerkevare(ILegemiddel legemiddel)
        {
            var merkevare = legemiddel as LegemiddelMerkevare;
            var legemiddelpakning = legemiddel as Legemiddelpakning;
            var legemiddelVirkestoff = legemiddel as LegemiddelVirkestoff;

            LegemiddelMerkevare retLegemiddelMerkevare;
            if (merkevare != null)
            {
                if (string.IsNullOrWhiteSpace(merkevare.Id))
                {
                    retLegemiddelMerkevare = merkevare;
                }
                else
                {
                    var mv = medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(merkevare.Id);
                    retLegemiddelMerkevare = ProcessMapping(mv);
                }
            }
            else if (legemiddelpakning != null)
            {
                var mv = medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(legemiddelpakning.Varenr);
                retLegemiddelMerkevare = ProcessMapping(mv);
            }
            else if (legemiddelVirkestoff != null)
            {
                var mv = medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(legemiddelVirkestoff.Id);
                retLegemiddelMerkevare = ProcessMapping(mv);
            }
            else
            {
                throw new ArgumentException(
                    string.Format(
                        "legemiddel must be either LegemiddelMerkevare, Legemiddelpakning or LegemiddelVirkestoff, but was '{0}'",
                        legemiddel.GetType()), "legemiddel");
            }

            return retLegemiddelMerkevare;
        }

        /// <summary>
        /// Converts each returned element to OppfLegemiddelMerkevare and takes the
        /// LegemiddelMerkevare from the first one. With three elements, the other two are ignored,
        /// and an empty result throws rather than returning null.
        /// </summary>
        private static LegemiddelMerkevare ProcessMapping(IEnumerable<XElement> mv)
        {
            var list = mv.Select(m => (OppfLegemiddelMerkevare)m).ToList();
            if (list.Count == 0)
            {
                throw new Exception("No LegemiddelMerkevare instances found");
            }
            return list.First().LegemiddelMerkevare;

        }

        /// <summary>
        /// Loads the details for the chosen hit with the lookup that matches its type; a type other
        /// than these three makes no call.
        /// </summary>
        private void FetchSelectedSearchItem(MedicineSearchResultItem searchItem)
        {
            switch (searchItem.Type)
            {
                case MedicineSearchResultItemType.Merkevare:
                    medicationSearchService.GetOppfLegemiddelMerkevareBySearchId(searchItem.Id);
                    break;
                case MedicineSearchResultItemType.Legemiddelpakning:
                    medicationSearchService.GetOppfLegemiddelpakningBySearchId(searchItem.Id);
                    break;
                case MedicineSearchResultItemType.Virkestoff:
                    medicationSearchService.GetOppfLegemiddelVirkestoffBySearchId(searchItem.Id);
                    break;
            }
        }

        /// <summary>
        /// Fetches merkevare data around the original medication. A merkevare or a virkestoff needs
        /// one lookup. A pakning needs one lookup to find its merkevares plus one per merkevare
        /// found, so a pakning with two merkevares makes three calls. Other types make no call and
        /// raise no error.
        /// </summary>
        private void FetchRelatedMedication(ILegemiddel medication)
        {
            if (medication is LegemiddelMerkevare)
            {
                var legemiddelMerkevare = medication as LegemiddelMerkevare;

                medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(legemiddelMerkevare.Id);
            } else if (medication is Legemiddelpakning)
            {
                var legemiddelpakning = medication as Legemiddelpakning;

                // The query is lazy, so the pakning lookup is sent when the foreach below
                // enumerates it, not here.
                IEnumerable<LegemiddelMerkevare> results =
                    (from XElement relatedMerkevare in
                         medicationService.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(
                             legemiddelpakning.Varenr)
                     select ((OppfLegemiddelMerkevare)relatedMerkevare).LegemiddelMerkevare);

                foreach (LegemiddelMerkevare result in results)
                {
                    medicationService.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(result.Id);
                }

            } else if (medication is LegemiddelVirkestoff)
            {
                var legemiddelVirkestoff = medication as LegemiddelVirkestoff;
                medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(legemiddelVirkestoff.Id);
            }
        }
    }
}
