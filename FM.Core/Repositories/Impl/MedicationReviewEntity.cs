/*
 * Maps one row of dbo.MedicationReviews to a LINQ to SQL entity that reports its edits through
 * INotifyPropertyChanging and INotifyPropertyChanged. Each column setter ignores equal values,
 * raises the changing event before writing the field and the changed event after. The
 * PatientEntity and UserEntity references keep their Guid key columns and the other side's
 * MedicationReviewEntities collection in step, and the key setters refuse direct changes once a
 * reference is loaded or assigned. The MedicationInfoSourceEntities set calls back into attach and
 * detach, so each child added or removed points its MedicationReviewEntity at this review or at
 * null.
 */
#pragma warning disable 1591

namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MedicationReviews")]
	public class MedicationReviewEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so SendPropertyChanging only signals
		/// that something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Guid _UserId;
		
		private System.Nullable<System.DateTime> _ReviewDate;
		
		private string _Comment;
		
		private System.Nullable<bool> _Tariff2ld;
		
		private System.Guid _M251DocumentId;
		
		private EntitySet<MedicationInfoSourceEntity> _MedicationInfoSourceEntities;
		
		private EntityRef<UserEntity> _UserEntity;
		
		private EntityRef<PatientEntity> _PatientEntity;
		
		public MedicationReviewEntity()
		{
			// The attach and detach callbacks are bound to this instance, which lets the set
			// update each child's back reference when items are added or removed.
			this._MedicationInfoSourceEntities = new EntitySet<MedicationInfoSourceEntity>(new Action<MedicationInfoSourceEntity>(this.attach_MedicationInfoSourceEntities), new Action<MedicationInfoSourceEntity>(this.detach_MedicationInfoSourceEntities));
			// A default EntityRef has no loaded or assigned value, so UserId and PatientId can be
			// set freely until a reference is assigned or loaded.
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				if ((this._PatientId != value))
				{
					// Once the patient reference holds a value, a new key would disagree with it,
					// so the change is refused and must go through PatientEntity instead.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Same guard as PatientId: with the user reference loaded or assigned, the key
					// can only change through UserEntity.
					if (this._UserEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReviewDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReviewDate
		{
			get
			{
				return this._ReviewDate;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null versus a date as
				// different, so only a real change raises events.
				if ((this._ReviewDate != value))
				{
					this.SendPropertyChanging();
					this._ReviewDate = value;
					this.SendPropertyChanged("ReviewDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(MAX)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				// String != compares text, so assigning equal text raises no events.
				if ((this._Comment != value))
				{
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tariff2ld", DbType="Bit")]
		public System.Nullable<bool> Tariff2ld
		{
			get
			{
				return this._Tariff2ld;
			}
			set
			{
				if ((this._Tariff2ld != value))
				{
					this.SendPropertyChanging();
					this._Tariff2ld = value;
					this.SendPropertyChanged("Tariff2ld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M251DocumentId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid M251DocumentId
		{
			get
			{
				return this._M251DocumentId;
			}
			set
			{
				if ((this._M251DocumentId != value))
				{
					this.SendPropertyChanging();
					this._M251DocumentId = value;
					this.SendPropertyChanged("M251DocumentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MedicationReviewEntity_MedicationInfoSourceEntity", Storage="_MedicationInfoSourceEntities", ThisKey="Id", OtherKey="MedicationReviewId")]
		public EntitySet<MedicationInfoSourceEntity> MedicationInfoSourceEntities
		{
			get
			{
				return this._MedicationInfoSourceEntities;
			}
			set
			{
				// Assign replaces the contents but keeps this EntitySet instance, along with the
				// attach and detach callbacks bound in the constructor.
				this._MedicationInfoSourceEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_MedicationReviewEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				// The second test lets the first assignment through even when it is null, so the
				// reference gets recorded as assigned.
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal, so if the removal calls
						// back into this setter with null, it finds null already stored and does
						// nothing.
						this._UserEntity.Entity = null;
						previousValue.MedicationReviewEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						// The new user's Id is written to the field directly, because the UserId
						// setter would throw now that the reference is assigned.
						value.MedicationReviewEntities.Add(this);
						this._UserId = value.Id;
					}
					else
					{
						// With no user, the key falls back to Guid.Empty.
						this._UserId = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_MedicationReviewEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
		public PatientEntity PatientEntity
		{
			get
			{
				return this._PatientEntity.Entity;
			}
			set
			{
				PatientEntity previousValue = this._PatientEntity.Entity;
				if (((previousValue != value) 
							|| (this._PatientEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Moving a review from patient A to patient B removes it from A's
						// MedicationReviewEntities, adds it to B's and sets PatientId to B.Id.
						this._PatientEntity.Entity = null;
						previousValue.MedicationReviewEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.MedicationReviewEntities.Add(this);
						this._PatientId = value.Id;
					}
					else
					{
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The event is raised only when at least one handler is attached.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one carries the name of the property that
				// changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_MedicationInfoSourceEntities(MedicationInfoSourceEntity entity)
		{
			this.SendPropertyChanging();
			// This runs when a child joins the set: the review is flagged as changing, then the
			// child's MedicationReviewEntity is pointed at this review.
			entity.MedicationReviewEntity = this;
		}
		
		private void detach_MedicationInfoSourceEntities(MedicationInfoSourceEntity entity)
		{
			this.SendPropertyChanging();
			// When a child leaves the set, its MedicationReviewEntity is cleared to null.
			entity.MedicationReviewEntity = null;
		}
	}
}
#pragma warning restore 1591
