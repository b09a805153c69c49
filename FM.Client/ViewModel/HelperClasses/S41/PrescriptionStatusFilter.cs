/*
 * Offers up to seven fixed prescription-type options and a select-all command that applies
 * TopIsSelected to the five types in topSelectedTypes. Outside SelectAll, each IsSelected change
 * recomputes TopIsSelected as whether every top item is selected. isChangingSelections suppresses
 * that recomputation during SelectAll. GetFilterInfo sends every listed id when nothing is
 * selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class PrescriptionStatusFilter : ItemsFilterBase<PrescriptionStatusFilterInfo, string>
    {
        private bool allRegisteredPrescriptions;
        /// <summary>
        /// Positions in Items of the top types that were actually added. They are computed once,
        /// after all items exist.
        /// </summary>
        private int[] topSelectedIndices = new int[] { };

        /// <summary>
        /// Matched against each item's ShortName, which AddCsItem sets to the type's V.
        /// ElectronicOrPrintoutPrescription and ImportedPrescription are left out.
        /// </summary>
        private readonly string[] topSelectedTypes = new[]
            {
                PrescriptionType.ElectronicPrescription.V,
                PrescriptionType.PrintoutPrescription.V,
                PrescriptionType.FaxPrescription.V,
                PrescriptionType.PhonePrescription.V,
                PrescriptionType.RegistrationOnly.V
            };

        private bool isChangingSelections;

        /// <summary>
        /// A display limit of 8 exceeds the seven possible items, so the header always lists the
        /// selected short names.
        /// </summary>
        public PrescriptionStatusFilter(bool isVisible, bool multipleSelection, IList<DefaultFilterItem> defaultFilters,bool isRequired)
            : base(I18N.S41PrescriptionStatusFilterHeading, isVisible, multipleSelection, isRequired, 8, false)
        {
            Name = "PrescriptionStatusFilter";

            AddCsItem(PrescriptionType.ElectronicPrescription, defaultFilters);
            AddCsItem(PrescriptionType.PrintoutPrescription, defaultFilters);
            AddCsItem(PrescriptionType.ElectronicOrPrintoutPrescription, defaultFilters);
            AddCsItem(PrescriptionType.FaxPrescription, defaultFilters);
            AddCsItem(PrescriptionType.PhonePrescription, defaultFilters);
            AddCsItem(PrescriptionType.ImportedPrescription, defaultFilters);
            AddCsItem(PrescriptionType.RegistrationOnly, defaultFilters);

            // The indices must be looked up after all items are added, because AddItem may not
            // keep call order. The initial value needs the indices.
            SetTopSelectedIndices();
            SetInitialAllSelectedValue();

            CommandHeader = I18N.S41PrescriptionStatusFilterAll;
            // SelectAll does not toggle; it copies the current TopIsSelected to every top item, so
            // that value must be set before the command runs.
            FetchCommand = new ActionCommand(SelectAll);
        }

        public bool TopIsSelected
        {
            get
            {
                return allRegisteredPrescriptions;
            }
            set
            {
                allRegisteredPrescriptions = value;
                RaisePropertyChanged("TopIsSelected");
            }
        }

        private void SelectAll()
        {
            // The loop reads TopIsSelected on every pass. Without the flag, the first item's
            // change event would recompute it as false while the other items are still unselected,
            // and the remaining items would then be cleared.
            isChangingSelections = true;

            foreach (int index in topSelectedIndices)
            {
                Items[index].IsSelected = TopIsSelected;
            }

            RaisePropertyChanged("IsPopulated");
            RaisePropertyChanged("HeaderText");

            isChangingSelections = false;
        }

        protected override void IsSelectedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                if (!isChangingSelections)
                {
                    bool allSelected = true;
                    foreach (var index in topSelectedIndices)
                    {
                        // Example: four of the five top items selected gives false. Indices are
                        // recomputed from the stored positions, not looked up again.
                        allSelected &= Items[index].IsSelected;
                    }
                    allRegisteredPrescriptions = allSelected;
                    RaisePropertyChanged("TopIsSelected");
                }

                RaisePropertyChanged("HeaderText");
                RaisePropertyChanged("IsPopulated");
            }
        }

        private void SetTopSelectedIndices()
        {
            var indexList = new List<int>();
            foreach (var top in topSelectedTypes)
            {
                var item = Items.FirstOrDefault(sfi => sfi.ShortName == top);
                if (item != null)
                    indexList.Add(Items.IndexOf(item));
            }

            topSelectedIndices = indexList.ToArray();
        }

        private void SetInitialAllSelectedValue()
        {
            // With no top types in Items, the loop never runs and TopIsSelected starts as true.
            var allSelected = true;
            foreach (var index in topSelectedIndices)
            {
                allSelected &= Items[index].IsSelected;
            }
            allRegisteredPrescriptions = allSelected;
        }

        private void AddCsItem(CodedString cs, IList<DefaultFilterItem> filterItems)
        {
            // With non-empty defaults, only the types listed there are added, each preselected
            // according to its entry. With null or empty defaults, every type is added with no
            // selection argument.
            if (filterItems != null && filterItems.Count > 0)
            {
                var controlDefaultItem = filterItems.FirstOrDefault(x => x.FilterItem == cs.V);
                if (controlDefaultItem != null)
                    AddItem(new SelectableIdFilterItem(cs.V, cs.DN, cs.V, true, SelectItem, controlDefaultItem.IsSelected));
            }
            else
            {
                AddItem(new SelectableIdFilterItem(cs.V, cs.DN, cs.V, true, SelectItem));
            }
        }

        public override PrescriptionStatusFilterInfo GetFilterInfo()
        {
            PrescriptionStatusFilterInfo filterInfo = new PrescriptionStatusFilterInfo();
            // Unlike the base class, no selection yields every listed id, not null; for example,
            // all seven ids when the defaults were empty.
            filterInfo.Ids = IsPopulated
                ? Items.Where(i => i.IsSelected).Select(i => i.Id).ToList()
                : Items.Select(i => i.Id).ToList();
            return filterInfo;
        }
    }
}
