/*
 * Wraps one report column as a bindable row for a column-chooser list. It holds the column's
 * localized caption, selected and required flags, sort settings and move-up/down availability, and
 * every settable property raises PropertyChanged. The caption and rank come from the ReportColumn
 * at construction. The class handles no selection or reordering itself: the owner passes
 * callbacks, and the exposed commands only invoke them with this instance. Nothing in the class
 * sets CanMoveUp or CanMoveDown, so they stay false until the owner assigns them.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.Framework.I18N;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class SelectableColumn : INotifyPropertyChanged
    {
        private bool isSelected;
        private bool isRequired;
        private string columnName;
        private ReportColumn reportColumn;
        private readonly Action<SelectableColumn> selectedCommand;
        private bool sortDescending;
        private int? sortBy;
        /// <summary>
        /// Static so that the static GetColumnName can use it; ColumnNameWithSorting reads the same
        /// source.
        /// </summary>
        protected static I18NProperties I18N { get { return I18NProperties.Instance; } }

        /// <summary>
        /// Any of the three callbacks may be null, in which case the matching command property
        /// returns null. A null sortBy makes ColumnNameWithSorting ignore SortDescending.
        /// </summary>
        public SelectableColumn(bool isSelected,ReportColumn reportColumn,bool sortDescending, bool required, int? sortBy = null,Action<SelectableColumn> selectedCommand = null, Action<SelectableColumn> moveColumnUpCommand = null, Action<SelectableColumn> moveColumnDownCommand = null)
        {
            // The caption is computed from the parameter, so it does not need ReportColumn to be
            // assigned first. These setters raise PropertyChanged, but no handler can be attached
            // yet during construction.
            ColumnName = GetColumnName(reportColumn);
            IsSelected = isSelected;
            ReportColumn = reportColumn;
            IsRequired = required;
            // This must come after the ReportColumn assignment above, because GetRank reads the
            // property; moved earlier, it would see the enum's default value.
            Rank = ReportColumnInfo.GetRank(ReportColumn);
            this.sortDescending = sortDescending;
            this.sortBy = sortBy;
            this.selectedCommand = selectedCommand;
            this.moveColumnUpCommand = moveColumnUpCommand;
            this.moveColumnDownCommand = moveColumnDownCommand;

        }

        /// <summary>
        /// Set only in the constructor, so assigning ReportColumn later leaves Rank and ColumnName
        /// unchanged.
        /// </summary>
        public int Rank { get; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Unlike the guarded setters in the patient filter record, these notify on every
                // assignment, even when the value is unchanged.
                isSelected = value;
                OnPropertyChanged("IsSelected");

            }
        }

        public bool IsRequired
        {
            get { return isRequired; }
            set
            {
                isRequired = value;
                OnPropertyChanged("IsRequired");

            }
        }

        /// <summary>
        /// Always the inverse of the required flag; a required column reports IsEnabled as false.
        /// </summary>
        public bool IsEnabled
        {
            get { return !isRequired; }
        }
        public String ColumnName
        {
            get { return columnName; }
            set
            {
                columnName = value;
                OnPropertyChanged("ColumnName");
            }
        }

        public ReportColumn ReportColumn
        {
            get { return reportColumn; }
            set
            {
                reportColumn = value;
                OnPropertyChanged("ReportColumn");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Each read builds a new RelayCommand that passes this column to the owner's callback. It
        /// returns null when no callback was given, so a bound control gets no command.
        /// </summary>
        public ICommand SelectColumnCommand
        {
            get
            {
                if (selectedCommand != null)
                {
                    return new RelayCommand(() => selectedCommand.Invoke(this));
                }
                return null;
            }
        }
        public bool SortDescending
        {
            get { return sortDescending; }
            set
            {
                sortDescending = value;
                OnPropertyChanged("SortDescending");
            }
        }
        public int? SortBy
        {
            get { return sortBy; }
            set
            {
                sortBy = value;
                OnPropertyChanged("SortBy");
            }
        }

        /// <summary>
        /// Example: with SortBy 2 and SortDescending true, the caption is passed through
        /// S41ColumnNameSortDescending. With SortBy null, or SortDescending false, the plain
        /// ColumnName is returned.
        /// </summary>
        public string ColumnNameWithSorting
        {
            get
            {
                return SortBy.HasValue && SortDescending ? I18N.S41ColumnNameSortDescending(ColumnName) : ColumnName;
            }
        }

        private bool canMoveUp;
        public bool CanMoveUp
        {
            get { return canMoveUp; }
            set
            {
                canMoveUp = value;
                OnPropertyChanged("CanMoveUp");
            }
        }
        private bool canMoveDown;
        public bool CanMoveDown
        {
            get { return canMoveDown; }
            set
            {
                canMoveDown = value;
                OnPropertyChanged("CanMoveDown");
            }
        }

        private readonly Action<SelectableColumn> moveColumnUpCommand;

        /// <summary>
        /// Follows the same pattern as SelectColumnCommand: null without a callback, otherwise a
        /// fresh command that hands this column to the move-up handler.
        /// </summary>
        public ICommand MoveColumnUpCommand
        {
            get
            {
                if (moveColumnUpCommand != null)
                {
                    return new RelayCommand(() => moveColumnUpCommand.Invoke(this));
                }
                return null;
            }
        }
        private readonly Action<SelectableColumn> moveColumnDownCommand;

        /// <summary>
        /// Mirrors MoveColumnUpCommand, using the move-down callback.
        /// </summary>
        public ICommand MoveColumnDownCommand
        {
            get
            {
                if (moveColumnDownCommand != null)
                {
                    return new RelayCommand(() => moveColumnDownCommand.Invoke(this));
                }
                return null;
            }
        }

        

        /// <summary>
        /// Maps each listed ReportColumn to its localized caption. An enum value without a case
        /// falls through the switch and returns String.Empty, so that column gets an empty
        /// ColumnName.
        /// </summary>
        private static string GetColumnName(ReportColumn columnType)
        {
            string name = String.Empty;

            switch (columnType)
            {
                case ReportColumn.Name:
                    name = I18N.S41ColumnPatientName;
                    break;
                case ReportColumn.PatientNo:
                    name = I18N.S41ColumnPatientId;
                    break;
                case ReportColumn.ATC:
                    name = I18N.S41ColumnAtcCode;
                    break;
                case ReportColumn.DrugUser:
                    name = I18N.S41ColumnBruk;
                    break;
                case ReportColumn.Package:
                    name = I18N.S41ColumnLegemiddelNavn;
                    break;
                case ReportColumn.Active:
                    name = I18N.S41ColumnVirkestoff;
                    break;
                case ReportColumn.Indication:
                    name = I18N.S41ColumnIndikasjon;
                    break;
                case ReportColumn.Usage:
                    name = I18N.S41ColumnBruksomrade;
                    break;
                case ReportColumn.DSSN:
                    name = I18N.S41ColumnDssn;
                    break;
                case ReportColumn.Amount:
                    name = I18N.S41ColumnMengde;
                    break;
                case ReportColumn.UsePeriodAmount:
                    name = I18N.S41ColumnReit;
                    break;
                case ReportColumn.FormPaid:
                    name = I18N.S41ColumnRefusjon;
                    break;
                case ReportColumn.SoftApplyDate:
                    name = I18N.S41ColumnSLVApplication;
                    break;
                case ReportColumn.SoftReplyDate:
                    name = I18N.S41ColumnSLVReplyDate;
                    break;
                case ReportColumn.SoftReply:
                    name = I18N.S41ColumnSLVReply;
                    break;
                case ReportColumn.ApprovedBy:
                    name = I18N.S41ColumnInstituertAv;
                    break;
                case ReportColumn.ApprovedDate:
                    name = I18N.S41ColumnInstitueringsDato;
                    break;
                case ReportColumn.DateFrom:
                    name = I18N.S41ColumnForskrivningsDato;
                    break;
                case ReportColumn.NoSubstitution:
                    name = I18N.S41ColumnByttereservasjon;
                    break;
                case ReportColumn.NoSubstitutionReason:
                    name = I18N.S41ColumnBegrunnelseForByttereservasjon;
                    break;
                case ReportColumn.LockedPrescription:
                    name = I18N.S41ColumnLockedPrescription;
                    break;
                case ReportColumn.Prescribedby:
                    name = I18N.S41ColumnPrescriber;
                    break;
                case ReportColumn.RxDraft:
                    name = I18N.S41ColumnDraft;
                    break;
                case ReportColumn.Delivery:
                    name = I18N.S41ColumnDelivery;
                    break;
                case ReportColumn.Recalled:
                    name = I18N.S41ColumnRecalled;
                    break;
                case ReportColumn.RecalledDate:
                    name = I18N.S41ColumnRecalledDate;
                    break;
                case ReportColumn.Deleted:
                    name = I18N.S41ColumnDeleted;
                    break;
                case ReportColumn.DeleteDate:
                    name = I18N.S41ColumnDeleteDate;
                    break;
                case ReportColumn.ReseptGruppe:
                    name = I18N.S41ColumnReseptGruppe;
                    break;
                case ReportColumn.MedicationReview:
                    name = I18N.S41ColumnMedicationReview;
                    break;
                case ReportColumn.TreatmentStopDate:
					name = I18N.S41ColumnTreatmentStopDate;
                    break;
            }
            return name;
        }
    }
}
