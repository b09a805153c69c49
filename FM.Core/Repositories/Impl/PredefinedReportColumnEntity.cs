/*
 * Maps one row of dbo.PredefinedReportColumns to an object that LINQ to SQL can track. Each column
 * setter raises PropertyChanging before it writes and PropertyChanged after, and only when the
 * value really differs, so a subscribed change tracker sees both states. ReportId is the foreign
 * key to the owning PredefinedReportEntity. The association property keeps that key, the reference
 * and the parent's PredefinedReportColumnEntities collection in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Transactions;
using FM.Core.Exceptions;
using System.ComponentModel;
using Alvitia.DoseConverter;

namespace FM.Core.Repositories.Impl
{
	[Table(Name = "dbo.PredefinedReportColumns")]
	public class PredefinedReportColumnEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is reused for every PropertyChanging raise. Its property name is
		/// empty, so listeners learn only that some property of this entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _Id;
		private System.Guid _ReportId;
		private int _ColumnType;
		private System.Nullable<bool> _Required;
		private System.Nullable<bool> _Sorting;
		private System.Nullable<bool> _DefaultColumn;
		private System.Nullable<bool> _Addable;
		private System.Nullable<int> _SortBy;
		/// <summary>
		/// Holds the parent reference. The default value has neither a loaded nor an assigned
		/// entity, which the ReportId and association setters both test.
		/// </summary>
		private EntityRef<PredefinedReportEntity> _PredefinedReportEntity;

		public PredefinedReportColumnEntity()
		{
			this._PredefinedReportEntity = default(EntityRef<PredefinedReportEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					// Raised before the field write, so a tracker listening here can still read
					// the original value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReportId", DbType = "UniqueIdentifier NOT NULL")]
		public System.Guid ReportId
		{
			get
			{
				return this._ReportId;
			}
			set
			{
				if ((this._ReportId != value))
				{
					// Once a parent is loaded or assigned, changing the raw key would make key and
					// reference disagree, so this throws. Change the parent through
					// PredefinedReportEntity instead.
					if (this._PredefinedReportEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReportId = value;
					this.SendPropertyChanged("ReportId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ColumnType", DbType = "Int NOT NULL")]
		public int ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this.SendPropertyChanging();
					this._ColumnType = value;
					this.SendPropertyChanged("ColumnType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Required", DbType = "Bit")]
		public System.Nullable<bool> Required
		{
			get
			{
				return this._Required;
			}
			set
			{
				// Lifted comparison on a nullable: null against false counts as a change, while
				// null against null does not, so assigning null twice raises nothing.
				if ((this._Required != value))
				{
					this.SendPropertyChanging();
					this._Required = value;
					this.SendPropertyChanged("Required");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Sorting", DbType = "Bit")]
		public System.Nullable<bool> Sorting
		{
			get
			{
				return this._Sorting;
			}
			set
			{
				if ((this._Sorting != value))
				{
					this.SendPropertyChanging();
					this._Sorting = value;
					this.SendPropertyChanged("Sorting");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DefaultColumn", DbType = "Bit")]
		public System.Nullable<bool> DefaultColumn
		{
			get
			{
				return this._DefaultColumn;
			}
			set
			{
				if ((this._DefaultColumn != value))
				{
					this.SendPropertyChanging();
					this._DefaultColumn = value;
					this.SendPropertyChanged("DefaultColumn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Addable", DbType = "Bit")]
		public System.Nullable<bool> Addable
		{
			get
			{
				return this._Addable;
			}
			set
			{
				if ((this._Addable != value))
				{
					this.SendPropertyChanging();
					this._Addable = value;
					this.SendPropertyChanged("Addable");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SortBy", DbType = "Int")]
		public System.Nullable<int> SortBy
		{
			get
			{
				return this._SortBy;
			}
			set
			{
				if ((this._SortBy != value))
				{
					this.SendPropertyChanging();
					this._SortBy = value; ;
					this.SendPropertyChanged("SortBy");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PredefinedReportEntity_PredefinedReportColumnEntity", Storage = "_PredefinedReportEntity", ThisKey = "ReportId", OtherKey = "Id", IsForeignKey = true)]
		public PredefinedReportEntity PredefinedReportEntity
		{
			get
			{
				return this._PredefinedReportEntity.Entity;
			}
			set
			{
				PredefinedReportEntity previousValue = this._PredefinedReportEntity.Entity;
				// The body also runs for an unchanged value while the reference was never loaded
				// or assigned. For example, assigning null to a new entity still marks the
				// reference as assigned and sets ReportId to Guid.Empty.
				if (((previousValue != value)
							|| (this._PredefinedReportEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so this column no longer points at that parent during the removal.
						this._PredefinedReportEntity.Entity = null;
						previousValue.PredefinedReportColumnEntities.Remove(this);
					}
					this._PredefinedReportEntity.Entity = value;
					if ((value != null))
					{
						value.PredefinedReportColumnEntities.Add(this);
						// The field is written directly because the ReportId setter would throw
						// now that a reference is assigned. Assigning a parent whose Id is G sets
						// ReportId to G.
						this._ReportId = value.Id;
					}
					else
					{
						// Detaching from any parent resets the key to Guid.Empty.
						this._ReportId = default(System.Guid);
					}
					this.SendPropertyChanged("PredefinedReportEntity");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check skips the raise when nothing has subscribed. Subclasses may override how
		/// the event is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike PropertyChanging, each raise gets new arguments that carry the changed
				// property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
