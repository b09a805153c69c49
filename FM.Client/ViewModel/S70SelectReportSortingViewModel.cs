/*
 * Runs a popup where the user builds an ordered list of up to five report columns to sort by.
 * Initialize splits the caller's columns into a pick list and an ordered selected list, wrapping
 * each in a new SelectableColumn whose callback is SelectColumn, RemoveColumn or the move methods.
 * Those methods shift columns between the two lists or reorder the selected list. After each
 * change they call UpdateCanMoveDownUp, which resets the move flags and the limit state. Select
 * and Cancel both close the popup through the navigator, and only Cancel sets Canceled.
 */
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S41;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS70)]
    public class S70SelectReportSortingViewModel : ViewModelBase<S70SelectReportSortingViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        /// <summary>
        /// Maximum number of sort columns. Once SelectedColumns reaches this count,
        /// UpdateCanMoveDownUp turns CanChooseColumns off and sets a tooltip.
        /// </summary>
        private const int ReportSortingColumnLimit = 5;

        #region Properties

        private string title;
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                this.RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// The full column set passed to Initialize. RemoveColumn rebuilds the pick list from it,
        /// so it must stay set after Initialize.
        /// </summary>
        private List<SelectableColumn> allcolumns;
        public List<SelectableColumn> AllColumns
        {
            get
            {
                return this.allcolumns;
            }
            set
            {
                this.allcolumns = value;
                this.RaisePropertyChanged("AllColumns");
            }
        }

        /// <summary>
        /// Columns not yet chosen. Each one's callback is SelectColumn, so activating one moves it
        /// into SelectedColumns.
        /// </summary>
        private ChooseColumnsWrapper sortablecolumns;
        public ChooseColumnsWrapper SortableColumns
        {
            get
            {
                return this.sortablecolumns;
            }
            set
            {
                this.sortablecolumns = value;
                this.RaisePropertyChanged("SortableColumns");
            }
        }

        /// <summary>
        /// Chosen sort columns in priority order. Position in this collection is the sort order,
        /// which MoveColumnUp and MoveColumnDown change.
        /// </summary>
        private ObservableCollection<SelectableColumn> selectedcolumns;
        public ObservableCollection<SelectableColumn> SelectedColumns
        {
            get
            {
                return this.selectedcolumns;
            }
            set
            {
                this.selectedcolumns = value;
                this.RaisePropertyChanged("SelectedColumns");
            }
        }

        private bool hassorting;
        public bool HasSorting
        {
            get
            {
                return this.hassorting;
            }
            set
            {
                this.hassorting = value;
                this.RaisePropertyChanged("HasSorting");
            }
        }

        private bool ischeckedchoosecolumns;
        public bool IsCheckedChooseColumns
        {
            get
            {
                return this.ischeckedchoosecolumns;
            }
            set
            {
                this.ischeckedchoosecolumns = value;
                this.RaisePropertyChanged("IsCheckedChooseColumns");
            }
        }

        /// <summary>
        /// Stays false when the popup closes through Select, so a reader can tell the two exits
        /// apart by this flag alone.
        /// </summary>
        private bool canceled = false;
        public bool Canceled
        {
            get
            {
                return this.canceled;
            }
            set
            {
                this.canceled = value;
                this.RaisePropertyChanged("Canceled");
            }
        }

        private bool canchoosecolumns;
        public bool CanChooseColumns
        {
            get
            {
                return this.canchoosecolumns;
            }
            set
            {
                this.canchoosecolumns = value;
                this.RaisePropertyChanged("CanChooseColumns");
            }
        }

        private string choosecolumnstooltip;
        public string ChooseColumnsTooltip
        {
            get
            {
                return this.choosecolumnstooltip;
            }
            set
            {
                this.choosecolumnstooltip = value;
                this.RaisePropertyChanged("ChooseColumnsTooltip");
            }
        }

        #endregion

        #region Init

        public S70SelectReportSortingViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            this.Title = I18N.S70Title;
            // Starts empty so the list is never null before Initialize runs.
            this.SelectedColumns = new ObservableCollection<SelectableColumn>(new List<SelectableColumn>());
        }

        /// <summary>
        /// Must be called after construction and before the popup is used. allAvailableColumns
        /// cannot be null, because LINQ's Where throws on a null source.
        /// </summary>
        public void Initialize(List<SelectableColumn> allAvailableColumns, ChooseColumnsWrapper selectedColumns)
        {
            // A null selection is treated as "nothing chosen yet", so every available column lands
            // in the pick list.
            if (selectedColumns == null)
                selectedColumns = new ChooseColumnsWrapper(new List<SelectableColumn>(), false);

            this.AllColumns = allAvailableColumns;
            // Columns are matched by ReportColumn, not by reference. A column already in
            // selectedColumns is left out of the pick list, so no column appears in both lists.
            this.SortableColumns = new ChooseColumnsWrapper(allAvailableColumns.Where(x => selectedColumns.Items.Any(y => y.ReportColumn == x.ReportColumn) == false).Select(x => new SelectableColumn(x.IsSelected, x.ReportColumn, x.SortDescending, x.IsRequired, null, SelectColumn, null, null)).ToList(), false);
            // New SelectableColumn instances are built, copying IsSelected, ReportColumn,
            // SortDescending and IsRequired. Reordering or removing them does not touch the
            // caller's wrapper list.
            this.SelectedColumns = new ObservableCollection<SelectableColumn>(selectedColumns.Items.Select(x => new SelectableColumn(x.IsSelected, x.ReportColumn, x.SortDescending, x.IsRequired, null, RemoveColumn, MoveColumnUp, MoveColumnDown)).ToList());
            HasSorting = this.SelectedColumns.Any();
            this.UpdateCanMoveDownUp();
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Callback for a pick-list item. It removes the exact instance from SortableColumns and
        /// appends a new instance at the end of SelectedColumns, giving it the lowest sort
        /// priority.
        /// </summary>
        public void SelectColumn(SelectableColumn column)
        {
            IsCheckedChooseColumns = false;
            this.SortableColumns.Items.Remove(column);
            this.SelectedColumns.Add(new SelectableColumn(column.IsSelected, column.ReportColumn, column.SortDescending, column.IsRequired, null, RemoveColumn, MoveColumnUp, MoveColumnDown));
            this.HasSorting = this.SelectedColumns.Any();
            this.UpdateCanMoveDownUp();
        }

        /// <summary>
        /// Rebuilds the whole pick list from AllColumns rather than re-inserting one item. The
        /// removed column therefore returns in its original AllColumns position, carrying the
        /// values AllColumns holds rather than any edits made while it was selected.
        /// </summary>
        public void RemoveColumn(SelectableColumn column)
        {
            this.SelectedColumns.Remove(column);
            this.SortableColumns = new ChooseColumnsWrapper(AllColumns.Where(x => this.SelectedColumns.Any(y => y.ReportColumn == x.ReportColumn) == false).Select(x => new SelectableColumn(x.IsSelected, x.ReportColumn, x.SortDescending, x.IsRequired, null, SelectColumn, MoveColumnUp, MoveColumnDown)).ToList(), false);
            this.HasSorting = this.SelectedColumns.Any();
            this.UpdateCanMoveDownUp();
        }

        /// <summary>
        /// Moving the first column up gives index - 1 = -1, so nothing moves. A column that is not
        /// in the list gives IndexOf -1, so nothing moves either.
        /// </summary>
        public void MoveColumnUp(SelectableColumn column)
        {
            var index = this.SelectedColumns.IndexOf(column);
            if (index - 1 >= 0)
                this.SelectedColumns.Move(index, index - 1);

            this.UpdateCanMoveDownUp();
        }

        public void MoveColumnDown(SelectableColumn column)
        {
            var index = this.SelectedColumns.IndexOf(column);
            // For the last column, index + 1 equals Count, so it stays in place.
            if (this.SelectedColumns.Count > index + 1)
                this.SelectedColumns.Move(index, index + 1);

            this.UpdateCanMoveDownUp();
        }



        /// <summary>
        /// Every column is first marked movable both ways, then the ends are corrected. With three
        /// columns, the first gets up false and down true, the middle keeps both true, and the last
        /// gets up true and down false. A single column can move neither way. With no columns the
        /// loop is skipped and only the limit check runs.
        /// </summary>
        private void UpdateCanMoveDownUp()
        {
            if (this.SelectedColumns.Count > 0)
            {
                this.SelectedColumns.ToList().ForEach(x => 
                { 
                    x.CanMoveDown = true;
                    x.CanMoveUp = true;
                });
                if (this.SelectedColumns.Count == 1)
                {
                    this.SelectedColumns.First().CanMoveUp = false;
                    this.SelectedColumns.First().CanMoveDown = false;
                }
                else
                {
                    this.SelectedColumns.First().CanMoveUp = false;
                    this.SelectedColumns.First().CanMoveDown = true;
                    this.SelectedColumns.Last().CanMoveUp = true;
                    this.SelectedColumns.Last().CanMoveDown = false;
                }
            }

            // With 4 selected, 4 < 5 keeps choosing enabled with no tooltip. At 5 it turns off and
            // shows the limit tooltip.
            CanChooseColumns = this.SelectedColumns.Count < ReportSortingColumnLimit;
            ChooseColumnsTooltip = CanChooseColumns ? null : I18N.S70ReportSorgingLimit;
        }

        #endregion

        #region ClientEvents

        public void Select()
        {
            this.Close();
        }

        public void Cancel()
        {
            this.Canceled = true;
            this.Close();
        }

        private void Close()
        {
            navigator.Close(this);
        }

        #endregion
    }
}
