/*
 * Declares selection dialogs that each return one chosen CodedValue, for a diagnosis, an ATC code,
 * a speciality or a Kortdose entry. Most of them also take a collection of values already selected
 * or to leave out.
 */
using System.Collections.ObjectModel;
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS46CodedValueSearchPresenter
    {
        CodedValue SelectSingleDiagnosis(bool useIcpc, bool showSubterms);
        CodedValue SelectDiagnosis(ObservableCollection<CodedValue> alreadySelectedDiagnosis, bool useIcpc, bool showSubterms);
        CodedValue SelectAtc(ObservableCollection<CodedValue> excludeList);
        CodedValue SelectSpeciality(System.Collections.Generic.IEnumerable<CodedValue> excludeList);
        CodedValue SelectKortdose(System.Collections.Generic.IEnumerable<CodedValue> list);
    }
}
