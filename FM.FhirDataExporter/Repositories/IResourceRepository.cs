/*
 * An async store for FHIR resources that seeds the database when needed and stores a resource with
 * log text, returning a string.
 */
using System.Threading.Tasks;
using Hl7.Fhir.Model;
using Task = System.Threading.Tasks.Task;

namespace FM.FhirDataExporter.Repositories
{
    public interface IResourceRepository
    {
        Task SeedDbIfNeededAsync();
        Task<string> StoreAsync(Resource resource, string logText);
    }
}
