/*
 * Writes patient data through an IWcfPatientService that the caller passes in: UpdatePatient
 * returns a PatientItem and SkrivPasient returns a SkrivPasientSvar.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Client.Model.EpjApi
{
    public interface IPatientPersister
    {
        PatientItem UpdatePatient(IWcfPatientService patientService, Pasient pasient, bool registerPatient, bool clearCache = false);
        SkrivPasientSvar SkrivPasient(IWcfPatientService service, SkrivPasientData pasientData);
    }
}
