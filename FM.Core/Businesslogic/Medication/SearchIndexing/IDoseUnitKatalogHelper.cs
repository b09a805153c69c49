/*
 * Looks up a dose unit by code and fills description placeholders with a unit.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    public interface IDoseUnitKatalogHelper
    {
        CodedValue GetDoseUnitByKode(string kode);
        string ReplaceDescriptionPlaceholders(string dssn, CodedValue unit);
    }
}
