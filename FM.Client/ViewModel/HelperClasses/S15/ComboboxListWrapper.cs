/*
 * Keeps one observable list of wrapped combo box entries, and adds to it in ways that can avoid
 * repeats. Entries come in through the constructors, through plain appends, or through the two
 * guarded adders. The guarded adders ask PrepareItemToAddIfNeeded whether a matching entry already
 * exists. That check knows only CV, string, a pair of CodedValue and KortdoseAndDoseUnit, and it
 * reports false for any other type. List is only assigned in the constructors, so every later
 * change goes to the same collection instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public class ComboboxListWrapper<T>
    {
        public ObservableCollection<ComboboxItemWrapper<T>> List { get; private set; }

        public ComboboxListWrapper(IEnumerable<T> list = null, bool outdated = false)
        {
            List = new ObservableCollection<ComboboxItemWrapper<T>>();

            if (list != null)
                AddToList(list, outdated);
        }

        public ComboboxListWrapper(T item, bool outdated = false)
        {
            List = new ObservableCollection<ComboboxItemWrapper<T>> { new ComboboxItemWrapper<T>(item, outdated) };
        }

        public void AppendItem(T item, bool outdated = false)
        {
            List.Add(new ComboboxItemWrapper<T>(item, outdated));
        }

        /// <summary>
        /// Adds the item at the end, flagged outdated, only when no matching entry exists; with
        /// entries "A" and "B", "A" is skipped and "C" is added.
        /// </summary>
        public void AppendOutdatedItemIfNotValidInList(T item)
        {
            var resultTuple = PrepareItemToAddIfNeeded(item);
            if (resultTuple.Item1)
                List.Add(new ComboboxItemWrapper<T>(resultTuple.Item2, true));
        }

        /// <summary>
        /// An empty list takes the item with no check; otherwise it is inserted at index 0 only
        /// when no matching entry exists, and it is never flagged outdated.
        /// </summary>
        public void AddItemOnFirstPosition(T item)
        {
            if (List.Any())
            {
                var resultTuple = PrepareItemToAddIfNeeded(item);
                if (resultTuple.Item1)
                    List.Insert(0, new ComboboxItemWrapper<T>(item, false));
            }
            else
            {
                List.Insert(0, new ComboboxItemWrapper<T>(item, false));
            }
        }

        public void ClearList()
        {
            List.Clear();
        }

        public void RemoveDuplicates()
        {
            if (List.Count == 0)
                return;

            // Distinct uses T's default equality, not the per-type rules of
            // PrepareItemToAddIfNeeded, and keeps the first occurrence of each value in order;
            // every refilled entry loses its outdated flag.
            var newCollection = List.Select(x => x.Item).Distinct().ToList();
            // This clears and refills the existing collection, so anything bound to
            // the List instance sees the change.
            List.Clear();
            AddToList(newCollection, false);
        }

        private void AddToList(IEnumerable<T> list, bool outdated)
        {
            foreach (var item in list)
            {
                List.Add(new ComboboxItemWrapper<T>(item, outdated));
            }
        }

        /// <summary>
        /// Returns true with the item when the item should be added, and false with default(T)
        /// otherwise, which includes any type not handled below.
        /// </summary>
        private Tuple<bool, T> PrepareItemToAddIfNeeded(T item)
        {
            var result = new Tuple<bool, T>(false, default(T));

            if (item is CV)
            {
                var newCV = item as CV;
                // Only V is compared, so a CV whose V equals an existing entry's V counts as
                // present even if its other members differ.
                if (List.All(it => (it.Item as CV).V != newCV.V))
                    result = new Tuple<bool, T>(true, item);
            }
            else if (item is string)
            {
                // Both sides are typed as string here, so != compares text rather than references.
                if (List.All(it => it.Item as string != item as string))
                    result = new Tuple<bool, T>(true, item);
            }
            else if (item is Tuple<CodedValue, CodedValue>)
            {
                // With an existing pair (a, b), a new pair (a, c) is added because Item2 differs,
                // while (a, b) is skipped.
                var newRefusjon = item as Tuple<CodedValue, CodedValue>;
                // The item is added unless an existing entry matches it in both parts.
                if (List.All(it => (it.Item as Tuple<CodedValue, CodedValue>).Item1 != newRefusjon.Item1 ||
                             (it.Item as Tuple<CodedValue, CodedValue>).Item2 != newRefusjon.Item2))
                    result = new Tuple<bool, T>(true, item);
            }
            else if (item is KortdoseAndDoseUnit)
            {
                var newKortdoseAndDoseUnit = item as KortdoseAndDoseUnit;
                // Both ShortDose and DoseUnit must match an existing entry for the item to be
                // skipped.
                if (List.All(it => (it.Item as KortdoseAndDoseUnit).ShortDose != newKortdoseAndDoseUnit.ShortDose ||
                             (it.Item as KortdoseAndDoseUnit).DoseUnit != newKortdoseAndDoseUnit.DoseUnit))
                    result = new Tuple<bool, T>(true, item);
            }

            return result;
        }
    }
}
