/*
 * Caches the patients returned by one patient-service query and serves them either at random or as
 * a read-only list. Initalize must run first, since both getters use the list it fills.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.LoadTester.TestData
{
    public class PatientTestData : IPatientTestData
    {
        private readonly IWcfPatientService patientService;
        private readonly object padLock = new object();

        public PatientTestData(IWcfPatientService patientService)
        {
            this.patientService = patientService;
        }

        private List<PatientItem> patients;

        #region IPatientTestData Members

        public PatientItem GetPatient()
        {
            return RandomHelper.GetRandomItemFromList(patients);
        }

        public void Initalize()
        {
            lock (padLock)
            {
                // The lock combined with the null check means concurrent or repeated calls fetch
                // the patients only once.
                if (patients == null)
                {
                    patients = patientService.GetPatients(string.Empty, 100).ToList();
                }
            }
        }

        public IEnumerable<PatientItem> GetAllPatients()
        {
            return patients.AsReadOnly();
        }

        #endregion
    }
}
