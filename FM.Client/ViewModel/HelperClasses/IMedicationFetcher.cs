/*
 * Fetch returns the prescribable object a VibItem names, or null.
 * DoesDrugRequireAuthorisationRequest checks that object's SLV application type and falls back to
 * the item's own flag.
 */
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IMedicationFetcher
    {
        object Fetch(VibItem vibItem);
        bool DoesDrugRequireAuthorisationRequest(VibItem vibItem);
    }
}
