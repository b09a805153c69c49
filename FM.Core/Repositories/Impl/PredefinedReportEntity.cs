/*
 * Maps one row of the dbo.PredefinedReports table to an object for LINQ to SQL and reports every
 * change to its mapped columns through INotifyPropertyChanging and INotifyPropertyChanged. Each
 * column property setter follows the same sequence: compare, call the partial Changing hook, raise
 * PropertyChanging, store, raise PropertyChanged, call the partial Changed hook. Four one-to-many
 * associations are held in EntitySet fields that the constructor creates with attach and detach
 * callbacks. Those callbacks keep each child's PredefinedReportEntity back-reference pointing at
 * this parent, or clear it when the child is removed.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PredefinedReports")]
	public partial class PredefinedReportEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so nothing is allocated per change. As a result, listeners cannot tell from the
		/// arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The column attribute names this field as Storage, so LINQ to SQL writes it directly when
		/// loading a row. Loaded values therefore skip the setter and raise no change events.
		/// </summary>
		private System.Guid _Id;
		
		private string _ReportName;
		
		private string _Tooltip;
		
		private string _HelpText;
		
		private string _Title;
		
		/// <summary>
		/// The nullable bool fields map to nullable Bit columns, so null (no value stored) stays
		/// distinct from false.
		/// </summary>
		private System.Nullable<bool> _ShowPatientCount;
		
		private System.Nullable<bool> _ShowPatientCountCheckbox;
		
		private System.Nullable<bool> _ShowDeliveriesCheckbox;
		
		private System.Nullable<bool> _ShowDeliveries;
		
		private System.Nullable<int> _MaxRows;
		
		private System.Nullable<bool> _ShowGroupedPrescription;
		
		private System.Nullable<int> _GroupBy;
		
		private System.Nullable<bool> _ShowGrouping;
		
		private System.Nullable<bool> _ShowInClient;
		
		private System.Nullable<int> _OrderInView;
		
		private System.Nullable<bool> _ConsiderExcludedPatients;
		
		private System.Nullable<bool> _IncludeExtraGroupHeaderInfo;
		
		private string _ExtraHeaderInfo;
		
		/// <summary>
		/// Unlike the other scalar fields this one is a plain int, matching its NOT NULL column, so
		/// a new entity starts with the int default.
		/// </summary>
		private int _GenerationMethod;
		
		/// <summary>
		/// The four EntitySet fields are created once in the constructor and never replaced; the
		/// association setters copy into them with Assign instead.
		/// </summary>
		private EntitySet<PredefinedReportFilterEntity> _PredefinedReportFilterEntities;
		
		private EntitySet<UserReportPrivilegeEntity> _UserReportPrivilegeEntities;
		
		private EntitySet<ReportEntity> _ReportEntities;

        private EntitySet<PredefinedReportColumnEntity> _PredefinedReportColumnEntities;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// If no other part of this partial class implements one of these methods, calls to it do
		/// nothing and its arguments are not evaluated.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the proposed value before the field is written; the matching
		/// Changed hook runs after the PropertyChanged event and takes no argument.
		/// </summary>
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnReportNameChanging(string value);
		partial void OnReportNameChanged();
		partial void OnTooltipChanging(string value);
		partial void OnTooltipChanged();
		partial void OnHelpTextChanging(string value);
		partial void OnHelpTextChanged();
		partial void OnTitleChanging(string value);
		partial void OnTitleChanged();
		partial void OnShowPatientCountChanging(System.Nullable<bool> value);
		partial void OnShowPatientCountChanged();
		partial void OnShowPatientCountCheckboxChanging(System.Nullable<bool> value);
		partial void OnShowPatientCountCheckboxChanged();
		partial void OnShowDeliveriesCheckboxChanging(System.Nullable<bool> value);
		partial void OnShowDeliveriesCheckboxChanged();
		partial void OnShowDeliveriesChanging(System.Nullable<bool> value);
		partial void OnShowDeliveriesChanged();
		partial void OnMaxRowsChanging(System.Nullable<int> value);
		partial void OnMaxRowsChanged();
		partial void OnShowGroupedPrescriptionChanging(System.Nullable<bool> value);
		partial void OnShowGroupedPrescriptionChanged();
		partial void OnGroupByChanging(System.Nullable<int> value);
		partial void OnGroupByChanged();
		partial void OnShowGroupingChanging(System.Nullable<bool> value);
		partial void OnShowGroupingChanged();
		partial void OnShowInClientChanging(System.Nullable<bool> value);
		partial void OnShowInClientChanged();
		partial void OnOrderInViewChanging(System.Nullable<int> value);
		partial void OnOrderInViewChanged();
		partial void OnConsiderExcludedPatientsChanging(System.Nullable<bool> value);
		partial void OnConsiderExcludedPatientsChanged();
		partial void OnIncludeExtraGroupHeaderInfoChanging(System.Nullable<bool> value);
		partial void OnIncludeExtraGroupHeaderInfoChanged();
		partial void OnExtraHeaderInfoChanging(string value);
		partial void OnExtraHeaderInfoChanged();
		partial void OnGenerationMethodChanging(int value);
		partial void OnGenerationMethodChanged();
		#endregion

		/// <summary>
		/// The constructor builds every EntitySet before calling OnCreated, so a hook
		/// implementation can already use the association collections.
		/// </summary>
		public PredefinedReportEntity()
		{
			// The first delegate runs when an entity is added to the set and the second when one
			// is removed; both are the private attach and detach methods at the end of the class.
			_PredefinedReportFilterEntities = new EntitySet<PredefinedReportFilterEntity>(new Action<PredefinedReportFilterEntity>(attach_PredefinedReportFilterEntities), new Action<PredefinedReportFilterEntity>(detach_PredefinedReportFilterEntities));
			_UserReportPrivilegeEntities = new EntitySet<UserReportPrivilegeEntity>(new Action<UserReportPrivilegeEntity>(attach_UserReportPrivilegeEntities), new Action<UserReportPrivilegeEntity>(detach_UserReportPrivilegeEntities));
			_ReportEntities = new EntitySet<ReportEntity>(new Action<ReportEntity>(attach_ReportEntities), new Action<ReportEntity>(detach_ReportEntities));
			_PredefinedReportColumnEntities = new EntitySet<PredefinedReportColumnEntity>(new Action<PredefinedReportColumnEntity>(attach_PredefinedReportColumnEntities), new Action<PredefinedReportColumnEntity>(detach_PredefinedReportColumnEntities));
			// OnCreated runs only from this constructor and is the last step of construction.
			OnCreated();
		}
		
		/// <summary>
		/// Id is the primary key and has no IsDbGenerated flag, so the database does not supply it.
		/// Whatever value the code assigns before an insert is the value that is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Assigning the value the property already holds does nothing: no hooks run and no
				// events are raised. The entity is therefore not reported as changed.
				if ((this._Id != value))
				{
					// The order matters: PropertyChanging is raised while the field still holds
					// the old value, so a listener can capture the original value before it is
					// overwritten.
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column only; the setter itself accepts null
		/// like the other string properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string ReportName
		{
			get
			{
				return this._ReportName;
			}
			set
			{
				// For strings, != compares text, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._ReportName != value))
				{
					this.OnReportNameChanging(value);
					this.SendPropertyChanging();
					this._ReportName = value;
					this.SendPropertyChanged("ReportName");
					this.OnReportNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The 255-character limit comes from the column type and is not checked by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tooltip", DbType="NVarChar(255)")]
		public string Tooltip
		{
			get
			{
				return this._Tooltip;
			}
			set
			{
				if ((this._Tooltip != value))
				{
					this.OnTooltipChanging(value);
					this.SendPropertyChanging();
					this._Tooltip = value;
					this.SendPropertyChanged("Tooltip");
					this.OnTooltipChanged();
				}
			}
		}
		
		/// <summary>
		/// HelpText maps to NVarChar(MAX), so unlike the other string columns it has no fixed
		/// length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HelpText", DbType="NVarChar(MAX)")]
		public string HelpText
		{
			get
			{
				return this._HelpText;
			}
			set
			{
				if ((this._HelpText != value))
				{
					this.OnHelpTextChanging(value);
					this.SendPropertyChanging();
					this._HelpText = value;
					this.SendPropertyChanged("HelpText");
					this.OnHelpTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(255)")]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
				if ((this._Title != value))
				{
					this.OnTitleChanging(value);
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
					this.OnTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowPatientCount", DbType="Bit")]
		public System.Nullable<bool> ShowPatientCount
		{
			get
			{
				return this._ShowPatientCount;
			}
			set
			{
				// Lifted comparison treats null and false as different, so changing null to false
				// runs the full notification sequence.
				if ((this._ShowPatientCount != value))
				{
					this.OnShowPatientCountChanging(value);
					this.SendPropertyChanging();
					this._ShowPatientCount = value;
					this.SendPropertyChanged("ShowPatientCount");
					this.OnShowPatientCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowPatientCountCheckbox", DbType="Bit")]
		public System.Nullable<bool> ShowPatientCountCheckbox
		{
			get
			{
				return this._ShowPatientCountCheckbox;
			}
			set
			{
				if ((this._ShowPatientCountCheckbox != value))
				{
					this.OnShowPatientCountCheckboxChanging(value);
					this.SendPropertyChanging();
					this._ShowPatientCountCheckbox = value;
					this.SendPropertyChanged("ShowPatientCountCheckbox");
					this.OnShowPatientCountCheckboxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowDeliveriesCheckbox", DbType="Bit")]
		public System.Nullable<bool> ShowDeliveriesCheckbox
		{
			get
			{
				return this._ShowDeliveriesCheckbox;
			}
			set
			{
				if ((this._ShowDeliveriesCheckbox != value))
				{
					this.OnShowDeliveriesCheckboxChanging(value);
					this.SendPropertyChanging();
					this._ShowDeliveriesCheckbox = value;
					this.SendPropertyChanged("ShowDeliveriesCheckbox");
					this.OnShowDeliveriesCheckboxChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowDeliveries", DbType="Bit")]
		public System.Nullable<bool> ShowDeliveries
		{
			get
			{
				return this._ShowDeliveries;
			}
			set
			{
				if ((this._ShowDeliveries != value))
				{
					this.OnShowDeliveriesChanging(value);
					this.SendPropertyChanging();
					this._ShowDeliveries = value;
					this.SendPropertyChanged("ShowDeliveries");
					this.OnShowDeliveriesChanged();
				}
			}
		}
		
		/// <summary>
		/// MaxRows is nullable and has no range check here; zero, negative and null values are all
		/// stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxRows", DbType="Int")]
		public System.Nullable<int> MaxRows
		{
			get
			{
				return this._MaxRows;
			}
			set
			{
				if ((this._MaxRows != value))
				{
					this.OnMaxRowsChanging(value);
					this.SendPropertyChanging();
					this._MaxRows = value;
					this.SendPropertyChanged("MaxRows");
					this.OnMaxRowsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowGroupedPrescription", DbType="Bit")]
		public System.Nullable<bool> ShowGroupedPrescription
		{
			get
			{
				return this._ShowGroupedPrescription;
			}
			set
			{
				if ((this._ShowGroupedPrescription != value))
				{
					this.OnShowGroupedPrescriptionChanging(value);
					this.SendPropertyChanging();
					this._ShowGroupedPrescription = value;
					this.SendPropertyChanged("ShowGroupedPrescription");
					this.OnShowGroupedPrescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// GroupBy is stored as a nullable int with no validation in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupBy", DbType="Int")]
		public System.Nullable<int> GroupBy
		{
			get
			{
				return this._GroupBy;
			}
			set
			{
				if ((this._GroupBy != value))
				{
					this.OnGroupByChanging(value);
					this.SendPropertyChanging();
					this._GroupBy = value;
					this.SendPropertyChanged("GroupBy");
					this.OnGroupByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowGrouping", DbType="Bit")]
		public System.Nullable<bool> ShowGrouping
		{
			get
			{
				return this._ShowGrouping;
			}
			set
			{
				if ((this._ShowGrouping != value))
				{
					this.OnShowGroupingChanging(value);
					this.SendPropertyChanging();
					this._ShowGrouping = value;
					this.SendPropertyChanged("ShowGrouping");
					this.OnShowGroupingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowInClient", DbType="Bit")]
		public System.Nullable<bool> ShowInClient
		{
			get
			{
				return this._ShowInClient;
			}
			set
			{
				if ((this._ShowInClient != value))
				{
					this.OnShowInClientChanging(value);
					this.SendPropertyChanging();
					this._ShowInClient = value;
					this.SendPropertyChanged("ShowInClient");
					this.OnShowInClientChanged();
				}
			}
		}
		
		/// <summary>
		/// OrderInView is a nullable int; this class does no ordering itself and only stores the
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderInView", DbType="Int")]
		public System.Nullable<int> OrderInView
		{
			get
			{
				return this._OrderInView;
			}
			set
			{
				if ((this._OrderInView != value))
				{
					this.OnOrderInViewChanging(value);
					this.SendPropertyChanging();
					this._OrderInView = value;
					this.SendPropertyChanged("OrderInView");
					this.OnOrderInViewChanged();
				}
			}
		}
		
		/// <summary>
		/// ConsiderExcludedPatients is one of the nullable Bit columns, so it has three possible
		/// states: true, false and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsiderExcludedPatients", DbType="Bit")]
		public System.Nullable<bool> ConsiderExcludedPatients
		{
			get
			{
				return this._ConsiderExcludedPatients;
			}
			set
			{
				if ((this._ConsiderExcludedPatients != value))
				{
					this.OnConsiderExcludedPatientsChanging(value);
					this.SendPropertyChanging();
					this._ConsiderExcludedPatients = value;
					this.SendPropertyChanged("ConsiderExcludedPatients");
					this.OnConsiderExcludedPatientsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeExtraGroupHeaderInfo", DbType="Bit")]
		public System.Nullable<bool> IncludeExtraGroupHeaderInfo
		{
			get
			{
				return this._IncludeExtraGroupHeaderInfo;
			}
			set
			{
				if ((this._IncludeExtraGroupHeaderInfo != value))
				{
					this.OnIncludeExtraGroupHeaderInfoChanging(value);
					this.SendPropertyChanging();
					this._IncludeExtraGroupHeaderInfo = value;
					this.SendPropertyChanged("IncludeExtraGroupHeaderInfo");
					this.OnIncludeExtraGroupHeaderInfoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraHeaderInfo", DbType="NVarChar(255)")]
		public string ExtraHeaderInfo
		{
			get
			{
				return this._ExtraHeaderInfo;
			}
			set
			{
				if ((this._ExtraHeaderInfo != value))
				{
					this.OnExtraHeaderInfoChanging(value);
					this.SendPropertyChanging();
					this._ExtraHeaderInfo = value;
					this.SendPropertyChanged("ExtraHeaderInfo");
					this.OnExtraHeaderInfoChanged();
				}
			}
		}
		
		/// <summary>
		/// GenerationMethod is an int with no validation in this class; it stays at its int default
		/// until a value is assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenerationMethod", DbType="Int NOT NULL")]
		public int GenerationMethod
		{
			get
			{
				return this._GenerationMethod;
			}
			set
			{
				if ((this._GenerationMethod != value))
				{
					this.OnGenerationMethodChanging(value);
					this.SendPropertyChanging();
					this._GenerationMethod = value;
					this.SendPropertyChanged("GenerationMethod");
					this.OnGenerationMethodChanged();
				}
			}
		}
		
		/// <summary>
		/// Filter rows belong to this report when their ReportId equals this entity's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PredefinedReportEntity_PredefinedReportFilterEntity", Storage="_PredefinedReportFilterEntities", ThisKey="Id", OtherKey="ReportId")]
		public EntitySet<PredefinedReportFilterEntity> PredefinedReportFilterEntities
		{
			get
			{
				return this._PredefinedReportFilterEntities;
			}
			set
			{
				// Assign replaces the contents of the existing set instead of the field itself, so
				// the set keeps the attach and detach callbacks wired in the constructor.
				this._PredefinedReportFilterEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Privilege rows link through their PredefinedReportId column instead of ReportId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PredefinedReportEntity_UserReportPrivilegeEntity", Storage="_UserReportPrivilegeEntities", ThisKey="Id", OtherKey="PredefinedReportId")]
		public EntitySet<UserReportPrivilegeEntity> UserReportPrivilegeEntities
		{
			get
			{
				return this._UserReportPrivilegeEntities;
			}
			set
			{
				this._UserReportPrivilegeEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Report rows also link through PredefinedReportId, matched against this entity's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PredefinedReportEntity_ReportEntity", Storage="_ReportEntities", ThisKey="Id", OtherKey="PredefinedReportId")]
		public EntitySet<ReportEntity> ReportEntities
		{
			get
			{
				return this._ReportEntities;
			}
			set
			{
				this._ReportEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Column rows link through ReportId, the same as the filter association.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PredefinedReportEntity_PredefinedReportColumnEntity", Storage="_PredefinedReportColumnEntities", ThisKey="Id", OtherKey="ReportId")]
		public EntitySet<PredefinedReportColumnEntity> PredefinedReportColumnEntities
		{
			get
			{
				return this._PredefinedReportColumnEntities;
			}
			set
			{
				this._PredefinedReportColumnEntities.Assign(value);
			}
		}
		
		/// <summary>
		/// Change tracking can subscribe to this event to learn that the entity is about to be
		/// modified. It is raised with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Unlike PropertyChanging, this event carries the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers. It is raised both by the column setters and
		/// by the association callbacks, because adding or removing a child also counts as a
		/// pending change to this entity.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new arguments object carrying the property name is created for each call, but only
		/// when the event has at least one subscriber.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on this parent first, then points the added child's
		/// PredefinedReportEntity back at this instance so both sides of the relation agree.
		/// </summary>
		private void attach_PredefinedReportFilterEntities(PredefinedReportFilterEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = this;
		}
		
		/// <summary>
		/// Raises PropertyChanging, then clears the removed child's back-reference so it no longer
		/// points at this report.
		/// </summary>
		private void detach_PredefinedReportFilterEntities(PredefinedReportFilterEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = null;
		}
		
		/// <summary>
		/// Runs when a privilege entity is added to UserReportPrivilegeEntities: raises
		/// PropertyChanging on this report, then sets the child's back-reference to this instance.
		/// </summary>
		private void attach_UserReportPrivilegeEntities(UserReportPrivilegeEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = this;
		}
		
		/// <summary>
		/// Runs when a privilege entity is removed from UserReportPrivilegeEntities: raises
		/// PropertyChanging, then clears the child's back-reference.
		/// </summary>
		private void detach_UserReportPrivilegeEntities(UserReportPrivilegeEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = null;
		}
		
		/// <summary>
		/// Same pattern for ReportEntities: signal the pending change, then point the added report
		/// row at this instance.
		/// </summary>
		private void attach_ReportEntities(ReportEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = this;
		}
		
		/// <summary>
		/// Clears the back-reference of a report row removed from ReportEntities after raising
		/// PropertyChanging.
		/// </summary>
		private void detach_ReportEntities(ReportEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = null;
		}
		
		/// <summary>
		/// Same pattern for PredefinedReportColumnEntities: signal the pending change, then point
		/// the added column row at this instance.
		/// </summary>
		private void attach_PredefinedReportColumnEntities(PredefinedReportColumnEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = this;
		}
		
		/// <summary>
		/// Clears the back-reference of a column row removed from PredefinedReportColumnEntities
		/// after raising PropertyChanging.
		/// </summary>
		private void detach_PredefinedReportColumnEntities(PredefinedReportColumnEntity entity)
		{
			this.SendPropertyChanging();
			entity.PredefinedReportEntity = null;
		}
	}
}
