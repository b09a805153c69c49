using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data source; Initalize must be called before the getters are used.
    /// </summary>
    public interface IPatientTestData
    {
        PatientItem GetPatient();
        void Initalize();
        IEnumerable<PatientItem> GetAllPatients();
    }
}
