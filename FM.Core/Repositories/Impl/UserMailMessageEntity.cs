/*
 * Maps one row of dbo.UserMailMessages, a message addressed to one user, to a LINQ to SQL entity
 * that reports its own edits. The row holds sender, subject code and text, sent time, an unread
 * flag, optional patient, prescription and document ids, notification fields and an optional
 * earliest visible time. Every column setter skips equal values; otherwise it raises
 * PropertyChanging, writes the field, then raises PropertyChanged. Three keys are paired with
 * EntityRef references and kept in step with them: UserId (required), PatientId and PrescriptionId
 * (both nullable). Assigning a reference rewrites its key, and once that reference is loaded or
 * assigned, setting the key directly throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserMailMessages")]
	public class UserMailMessageEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared across all instances; its empty property name means PropertyChanging never says
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _UserId;
		
		private bool _IsUnread;
		
		private string _Sender;
		
		private string _SubjectId;
		
		private System.DateTime _Sent;
		
		private System.Nullable<System.Guid> _PatientId;
		
		private string _PatientName;
		
		private string _PatientFnr;
		
		private System.Nullable<System.Guid> _PrescriptionId;
		
		private System.Nullable<System.Guid> _DocumentId;
		
		private string _SubjectText;
		
		private System.Nullable<System.Guid> _NotificationToRevive;
		
		private string _NotificationUrl;
		
		private System.Nullable<System.DateTime> _NotVisibleBefore;
		
		/// <summary>
		/// Each default EntityRef starts with nothing loaded or assigned, which is what allows the
		/// matching raw key setter to run.
		/// </summary>
		private EntityRef<PrescriptionEntity> _PrescriptionEntity;
		
		private EntityRef<UserEntity> _UserEntity;

		private EntityRef<PatientEntity> _PatientEntity;

		public UserMailMessageEntity()
		{
			this._PrescriptionEntity = default(EntityRef<PrescriptionEntity>);
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
		}
		
		/// <summary>
		/// Primary key; unlike the foreign keys, its setter has no guard and never throws.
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
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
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
					// With a user already loaded or assigned, the key must change through
					// UserEntity so that key and reference cannot disagree.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnread", DbType="Bit NOT NULL")]
		public bool IsUnread
		{
			get
			{
				return this._IsUnread;
			}
			set
			{
				if ((this._IsUnread != value))
				{
					this.SendPropertyChanging();
					this._IsUnread = value;
					this.SendPropertyChanged("IsUnread");
				}
			}
		}

		/// <summary>
		/// Marked non-nullable and limited to 1000 characters by the column, but the setter accepts
		/// null and any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sender", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
		public string Sender
		{
			get
			{
				return this._Sender;
			}
			set
			{
				if ((this._Sender != value))
				{
					this.SendPropertyChanging();
					this._Sender = value;
					this.SendPropertyChanged("Sender");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubjectId", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		public string SubjectId
		{
			get
			{
				return this._SubjectId;
			}
			set
			{
				if ((this._SubjectId != value))
				{
					this.SendPropertyChanging();
					this._SubjectId = value;
					this.SendPropertyChanged("SubjectId");
				}
			}
		}

		/// <summary>
		/// A DateTime column has a narrower range than System.DateTime, so an unset Sent
		/// (DateTime.MinValue) cannot be stored as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sent", DbType="DateTime NOT NULL")]
		public System.DateTime Sent
		{
			get
			{
				return this._Sent;
			}
			set
			{
				if ((this._Sent != value))
				{
					this.SendPropertyChanging();
					this._Sent = value;
					this.SendPropertyChanged("Sent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PatientId
		{
			get
			{
				return this._PatientId;
			}
			set
			{
				// Lifted comparison on Guid?: null to null counts as equal and is skipped, while
				// null to a Guid or the reverse counts as a change.
				if ((this._PatientId != value))
				{
					// Only reached for a real change, so even setting the key to null throws once
					// a patient is loaded or assigned.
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

		/// <summary>
		/// PatientName and PatientFnr are independent columns; no setter here fills them from
		/// PatientEntity or clears them when the patient changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientName", DbType="NVarChar(1000)")]
		public string PatientName
		{
			get
			{
				return this._PatientName;
			}
			set
			{
				if ((this._PatientName != value))
				{
					this.SendPropertyChanging();
					this._PatientName = value;
					this.SendPropertyChanged("PatientName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PatientFnr", DbType="NVarChar(1000)")]
		public string PatientFnr
		{
			get
			{
				return this._PatientFnr;
			}
			set
			{
				if ((this._PatientFnr != value))
				{
					this.SendPropertyChanging();
					this._PatientFnr = value;
					this.SendPropertyChanged("PatientFnr");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrescriptionId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PrescriptionId
		{
			get
			{
				return this._PrescriptionId;
			}
			set
			{
				if ((this._PrescriptionId != value))
				{
					if (this._PrescriptionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PrescriptionId = value;
					this.SendPropertyChanged("PrescriptionId");
				}
			}
		}

		/// <summary>
		/// A bare key with no association, so its setter has no foreign-key guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DocumentId
		{
			get
			{
				return this._DocumentId;
			}
			set
			{
				if ((this._DocumentId != value))
				{
					this.SendPropertyChanging();
					this._DocumentId = value;
					this.SendPropertyChanged("DocumentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubjectText", DbType="NVarChar(MAX)")]
		public string SubjectText
		{
			get
			{
				return this._SubjectText;
			}
			set
			{
				if ((this._SubjectText != value))
				{
					this.SendPropertyChanging();
					this._SubjectText = value;
					this.SendPropertyChanged("SubjectText");
				}
			}
		}

		/// <summary>
		/// Also a bare nullable key with no reference; nothing here links it to another entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationToRevive", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> NotificationToRevive
		{
			get
			{
				return this._NotificationToRevive;
			}
			set
			{
				if ((this._NotificationToRevive != value))
				{
					this.SendPropertyChanging();
					this._NotificationToRevive = value;
					this.SendPropertyChanged("NotificationToRevive");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationUrl", DbType="NVarChar(MAX)")]
		public string NotificationUrl
		{
			get
			{
				return this._NotificationUrl;
			}
			set
			{
				if ((this._NotificationUrl != value))
				{
					this.SendPropertyChanging();
					this._NotificationUrl = value;
					this.SendPropertyChanged("NotificationUrl");
				}
			}
		}

		/// <summary>
		/// Nullable; the setter does not compare it with Sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotVisibleBefore", DbType="DateTime")]
		public System.Nullable<System.DateTime> NotVisibleBefore
		{
			get
			{
				return this._NotVisibleBefore;
			}
			set
			{
				if ((this._NotVisibleBefore != value))
				{
					this.SendPropertyChanging();
					this._NotVisibleBefore = value;
					this.SendPropertyChanged("NotVisibleBefore");
				}
			}
		}
		
		/// <summary>
		/// Optional link to a prescription; ThisKey PrescriptionId joins to the prescription's Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionEntity_UserMailMessageEntity", Storage="_PrescriptionEntity", ThisKey="PrescriptionId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionEntity PrescriptionEntity
		{
			get
			{
				return this._PrescriptionEntity.Entity;
			}
			set
			{
				PrescriptionEntity previousValue = this._PrescriptionEntity.Entity;
				// Also runs when the reference was never loaded or assigned, so a first assignment
				// of null still takes effect.
				if (((previousValue != value) 
							|| (this._PrescriptionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before the old prescription's collection Remove
						// means a callback into this setter with null finds nothing to do.
						this._PrescriptionEntity.Entity = null;
						previousValue.UserMailMessageEntities.Remove(this);
					}
					this._PrescriptionEntity.Entity = value;
					if ((value != null))
					{
						value.UserMailMessageEntities.Add(this);
						// Writes the field, not the PrescriptionId property, so the guard there
						// does not throw.
						this._PrescriptionId = value.Id;
					}
					else
					{
						// The key is nullable here, so detaching leaves null rather than
						// Guid.Empty.
						this._PrescriptionId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("PrescriptionEntity");
				}
			}
		}
		
		/// <summary>
		/// Required link to the addressed user; its key is a non-nullable Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_UserMailMessageEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
		public UserEntity UserEntity
		{
			get
			{
				return this._UserEntity.Entity;
			}
			set
			{
				UserEntity previousValue = this._UserEntity.Entity;
				if (((previousValue != value) 
							|| (this._UserEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserEntity.Entity = null;
						previousValue.UserMailMessageEntities.Remove(this);
					}
					this._UserEntity.Entity = value;
					if ((value != null))
					{
						value.UserMailMessageEntities.Add(this);
						// The field is written directly so the UserId guard, now active, is
						// bypassed.
						this._UserId = value.Id;
					}
					else
					{
						// UserId cannot be null, so removing the user leaves Guid.Empty in the
						// key.
						this._UserId = default(System.Guid);
					}
					this.SendPropertyChanged("UserEntity");
				}
			}
		}
		
		/// <summary>
		/// Optional link to a patient; the patient's UserMailMessageEntities collection is updated
		/// on both detach and attach.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_UserMailMessageEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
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
						// Same order as the other references: clear first, then remove, so a
						// re-entrant call with null ends early.
						this._PatientEntity.Entity = null;
						previousValue.UserMailMessageEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.UserMailMessageEntities.Add(this);
						this._PatientId = value.Id;
					}
					else
					{
						// Detaching the patient sets PatientId to null, while PatientName and
						// PatientFnr keep their values.
						this._PatientId = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can change or suppress notifications; every column and reference
		/// setter goes through it before writing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after each write with the property's own name, unlike the changing event, which
		/// carries none.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
