/*
 * Keeps the list of ATC and virkestoff entries for one configuration row, along with the element
 * chosen for adding or removing. Choosing a list entry copies its type and id into the pending
 * element. AddSelectedItem adds that element with SelectedAtcVirkestoffText, and each successful
 * add marks the row changed and clears the pending id and text.
 */
using System;
using System.Windows.Input;
using VALMEBEX.Common.ClientServerApi.Admin;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Admin;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Item to contain AK data that will edit/create data
    /// </summary>
    public class AKGridDataGridItem : SystemConfigurationItemBase
    {
        private AKDataItem selectedItem;
        private readonly ObservableCollection<AKDataItem> atcVirkestoffItems;
        private string selectedElementId;

        public string SelectedAtcVirkestoffText { get; set; }
        public ICommand OpenAtcSearch { get; set; }
        public ICommand OpenVirkestoffSearch { get; set; }
        public ICommand RemoveItemFromList { get; set; }

        public AKDataItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // Setting null clears only the selection. The earlier element type and id stay as
                // they were.
                selectedItem = value;
                if (selectedItem != null)
                {
                    SelectedElementType = selectedItem.Type;
                    selectedElementId = selectedItem.Id;
                }
            }
        }

        public ObservableCollection<AKDataItem> AtcVirkestoffItems
        {
            get { return atcVirkestoffItems; }
        }

        public AKElementType SelectedElementType { get; set; }
        public string SelectedElementId
        {
            get { return selectedElementId; }
            set { selectedElementId = value; }
        }

        public AKGridDataGridItem(string id, string value, ICommand openAtcSearch, ICommand openVirkestoffSearch, ICommand removeItemFromList) : base(id, value)
        {
            SelectedAtcVirkestoffText = String.Empty;
            OpenAtcSearch = openAtcSearch;
            OpenVirkestoffSearch = openVirkestoffSearch;
            RemoveItemFromList = removeItemFromList;
            atcVirkestoffItems = new ObservableCollection<AKDataItem>();
        }
        public bool AddNewAtcVirkestoff(string id, string description, AKElementType type)
        {
            // An empty id or an id already in the list returns false, and leaves both the list and
            // HasChanged untouched.
            if (!String.IsNullOrEmpty(id) &&
                atcVirkestoffItems.All(x => x.Id != id))
            {
                // ATC entries get the id in front of the description, so id "A01" with "Text"
                // gives "A01 - Text". Other types keep the description unchanged.
                atcVirkestoffItems.Add(new AKDataItem { Id = id, Description = type == AKElementType.ATC ? id + " - " + description : description, Type = type });
                HasChanged = true;
                ClearIdAndText();
                return true;
            }
            return false;
        }

        public bool AddSelectedItem()
        {
            return AddNewAtcVirkestoff(SelectedElementId, SelectedAtcVirkestoffText, SelectedElementType);
        }

        /// <summary>
        /// Each entry goes through the single-item overload, so empty and duplicate ids are skipped
        /// without notice.
        /// </summary>
        public void AddNewAtcVirkestoff(IList<AKDataItem> itemLst)
        {
            foreach (AKDataItem each in itemLst)
            {
                AddNewAtcVirkestoff(each.Id, each.Description, each.Type);
            }
        }

        public void ClearIdAndText()
        {
            SelectedAtcVirkestoffText = String.Empty;
            SelectedElementId = String.Empty;
        }

        /// <summary>
        /// Returns false whether or not an item was removed.
        /// </summary>
        public bool RemoveSelectedItem()
        {
            if (SelectedItem != null)
            {
                atcVirkestoffItems.Remove(SelectedItem);
                // The setter skips null, so the pending element type and id keep the removed
                // item's values.
                SelectedItem = null;
                HasChanged = true;
            }
            return false;
        }
    }
}
