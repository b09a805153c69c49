/*
 * Maps a row of dbo.PrescriptionFestConditions, linking a PrescriptionVersionEntity to a condition
 * identified by FestConditionId, with a SourceType code. PrescriptionVersionId and FestConditionId
 * form the primary key, so a version can list each condition once. Each setter compares before
 * writing and brackets the write with PropertyChanging and PropertyChanged, which a DataContext
 * relies on to capture original values. The PrescriptionVersionEntity setter also maintains the
 * foreign key and the parent's PrescriptionFestConditionEntities collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionFestConditions")]
	public class PrescriptionFestConditionEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, empty-named args reused for every PropertyChanging event raised by this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private global::System.Guid _PrescriptionVersionId;
		
		private string _FestConditionId;
		
		private int _SourceType;
		
		private EntityRef<PrescriptionVersionEntity> _PrescriptionVersionEntity;

		public PrescriptionFestConditionEntity()
		{
			this._PrescriptionVersionEntity = default(EntityRef<PrescriptionVersionEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionVersionId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public global::System.Guid PrescriptionVersionId
		{
			get
			{
				return this._PrescriptionVersionId;
			}
			set
			{
				if ((this._PrescriptionVersionId != value))
				{
					// Throws once the version reference is loaded or assigned. Re-parenting must
					// then go through PrescriptionVersionEntity, which writes the field directly.
					if (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrescriptionVersionId = value;
					this.SendPropertyChanged("PrescriptionVersionId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FestConditionId", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string FestConditionId
		{
			get
			{
				return this._FestConditionId;
			}
			set
			{
				if ((this._FestConditionId != value))
				{
					this.SendPropertyChanging();
					this._FestConditionId = value;
					this.SendPropertyChanged("FestConditionId");
				}
			}
		}
		
		/// <summary>
		/// Plain integer; this class gives its values no meaning and no check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceType", DbType="Int NOT NULL")]
		public int SourceType
		{
			get
			{
				return this._SourceType;
			}
			set
			{
				if ((this._SourceType != value))
				{
					this.SendPropertyChanging();
					this._SourceType = value;
					this.SendPropertyChanged("SourceType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionVersionEntity_PrescriptionFestConditionEntity", Storage="_PrescriptionVersionEntity", ThisKey="PrescriptionVersionId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionVersionEntity PrescriptionVersionEntity
		{
			get
			{
				return this._PrescriptionVersionEntity.Entity;
			}
			set
			{
				PrescriptionVersionEntity previousValue = this._PrescriptionVersionEntity.Entity;
				// Runs when the reference changes or has never been set. Assigning the same
				// already-loaded version returns without raising events or touching collections.
				if (((previousValue != value) 
							|| (this._PrescriptionVersionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionVersionEntity.Entity = null;
						previousValue.PrescriptionFestConditionEntities.Remove(this);
					}
					this._PrescriptionVersionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionFestConditionEntities.Add(this);
						// The Id is copied once here. If value.Id changes later, this field keeps
						// the old Id until the setter runs again.
						this._PrescriptionVersionId = value.Id;
					}
					else
					{
						this._PrescriptionVersionId = default(global::System.Guid);
					}
					this.SendPropertyChanged("PrescriptionVersionEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new args object is built for each call because, unlike the changing event, it
			// carries the property name.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
