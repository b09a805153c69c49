/*
 * Runs one medicine search for the test patient, using a random-length prefix of a library item's
 * NavnFormStyrke as the search text. Initialize prepares the patient and VIB test data that Run
 * reads.
 */
using FM.Client;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.LoadTester.TestData;
using Xml.Schema.Linq;

namespace FM.LoadTester.Operations
{
    class MedicineSearchOperation : IMedicineSearchOperation
    {
        private readonly IWcfMedicationSearchService medicationSearchService;
        private readonly IVibItemTestData vibItemTestData;
        private readonly IPatientTestData patientTestData;

        public MedicineSearchOperation(IWcfMedicationSearchService medicationSearchService, IVibItemTestData vibItemTestData, IPatientTestData patientTestData)
        {
            this.medicationSearchService = medicationSearchService;
            this.vibItemTestData = vibItemTestData;
            this.patientTestData = patientTestData;
        }

        public void Run()
        {
            var libItemInfo = vibItemTestData.GetLibItemInfo();
            string searchString = "Paracet";
            // When GetLibItemInfo returns null, the fixed text "Paracet" is searched instead.
            if (libItemInfo != null)
            {
                var medicineName = libItemInfo.NavnFormStyrke;
                // The prefix length comes from RandomHelper.GetInteger, with 3 and the name's
                // length as bounds. For example, a name of "Paracetamol 500 mg" with a drawn value
                // of 5 searches "Parac".
                searchString = medicineName.Substring(0, RandomHelper.GetInteger(3, medicineName.Length));
            }
            medicationSearchService.Search(searchString, false, patientTestData.GetPatient().Id, new System.Collections.Generic.List<FM.Common.DataModel.Warnings.InteractionMedication>(), null);
        }

        public void Initialize()
        {
            patientTestData.Initalize();
            vibItemTestData.Initalize();
        }
    }
}
