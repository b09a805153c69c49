/*
 * Minimal view model contract exposing a settable window or view title.
 */
namespace FM.DataExporter
{
    public interface IBaseViewModel
    {
        string Title { get; set; }
    }
}
