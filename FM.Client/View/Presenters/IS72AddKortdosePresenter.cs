/*
 * Declares ways to open the add-Kortdose screen: in register mode, in edit mode, or preset with
 * medication data or with structured dosing. Each way returns the resulting Kortdose.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS72AddKortdosePresenter
    {
        Kortdose ShowInRegisterMode();
        Kortdose ShowInEditMode(Kortdose item);
        Kortdose Show(string medicationName, string medicationId, MedicationType medicationType, CodedValue doseUnit);
        Kortdose ShowInRegisterModeWithStructuredDosing(AdvancedStructuredDosingInfo info, string medicationName, string medicationId, MedicationType medicationType);
    }
}
