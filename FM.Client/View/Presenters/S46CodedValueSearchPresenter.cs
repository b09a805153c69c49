using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Common.DataModel;
using VALMEBEX.Client.ViewModel;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Opens the coded value search (S46) over one code list - diagnoses (ICPC-2 or ICD-10), ATC
    /// codes, HPR specialities or the given short doses - and returns the chosen value, or null
    /// when the user cancels. Values already chosen are left out of the list.
    /// </summary>
    public class S46CodedValueSearchPresenter : ViewModelPresenterBase, IS46CodedValueSearchPresenter
    {
        private readonly ICodingSystems codingSystems;

        public S46CodedValueSearchPresenter(IViewNavigator navigator, IViewAndModelProvider provider, ICodingSystems codingSystems)
            : base(navigator, provider)
        {
            this.codingSystems = codingSystems;
        }

        public CodedValue SelectSingleDiagnosis(bool useIcpc, bool showSubterms)
        {
            return SelectDiagnosis(new ObservableCollection<CodedValue>(), useIcpc, showSubterms);
        }

        public CodedValue SelectDiagnosis(ObservableCollection<CodedValue> alreadySelectedDiagnosis, bool useIcpc, bool showSubterms)
        {
            return Select(I18NProperties.Instance.S46TitleDiagnosis, DiagnosisCodes(useIcpc, showSubterms), alreadySelectedDiagnosis);
        }

        public CodedValue SelectAtc(ObservableCollection<CodedValue> excludeList)
        {
            return Select(I18NProperties.Instance.S46TitleAtc, codingSystems.AtcCodes.All, excludeList);
        }

        public CodedValue SelectSpeciality(IEnumerable<CodedValue> excludeList)
        {
            var specialities = CodingSystems.HprClassificationOfSpecialities.All
                .Select(x => new CodedValue { S = CodingSystems.HprClassificationOfSpecialities.Oid, V = x.V, DN = x.DN })
                .ToList();
            return Select(I18NProperties.Instance.S46TitleSpeciality, specialities, excludeList);
        }

        public CodedValue SelectKortdose(IEnumerable<CodedValue> list)
        {
            return Select(I18NProperties.Instance.S46TextSearch, list, null);
        }

        /// <summary>
        /// The ICPC-2 or ICD-10 list. Subterms are the entries whose code extends a main code with
        /// a dot (e.g. "A01.0001"); without them only the main codes are offered.
        /// </summary>
        private static IList<CodedValue> DiagnosisCodes(bool useIcpc, bool showSubterms)
        {
            var codes = useIcpc ? CodingSystems.IcpcCodes.All : CodingSystems.Icd10Codes.All;
            return showSubterms ? codes : codes.Where(x => x.V == null || !x.V.Contains(".")).ToList();
        }

        /// <summary>
        /// Shows S46 with the list sorted by code, then description, and waits until it closes.
        /// Values are compared by code system and code, so an excluded value given as another
        /// instance is still left out.
        /// </summary>
        private CodedValue Select(string title, IEnumerable<CodedValue> codes, IEnumerable<CodedValue> excludeList)
        {
            CodedValue selected = null;
            var frame = new DispatcherFrame();
            var exclude = (excludeList ?? Enumerable.Empty<CodedValue>()).Where(x => x != null).ToList();
            var list = (codes ?? Enumerable.Empty<CodedValue>()).ToList();

            navigator.NavigateTo(provider.For<S46CodedValueSearchViewModel>(),
                vm =>
                {
                    vm.Title = title;
                    vm.ExcludeList = list.Where(c => exclude.Any(x => x.V == c.V && (x.S == null || c.S == null || x.S == c.S))).ToList();
                    vm.LoadCodes(list, new List<Func<CodedValue, string>> { x => x.V, x => x.DN });
                },
                vm =>
                {
                    selected = vm.SelectedItem;
                    frame.Continue = false;
                });

            Dispatcher.PushFrame(frame);
            return selected;
        }
    }
}
