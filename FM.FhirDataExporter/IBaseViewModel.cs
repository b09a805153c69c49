/*
 * Base view model contract that exposes a settable Title string.
 */
namespace FM.FhirDataExporter
{
    public interface IBaseViewModel
    {
        string Title { get; set; }
    }
}
