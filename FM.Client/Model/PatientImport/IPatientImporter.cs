/*
 * Imports files from one folder, given as a path string.
 */
namespace FM.Client.Model.PatientImport
{
    public interface IPatientImporter
    {
        void ImportFiles(string folder);
    }
}
