/*
 * Maps rows of the dbo.Treatments table to objects for LINQ to SQL. Each object holds four column
 * values, a reference to its patient, a single related handled-interaction record and six child
 * collections. Every scalar setter follows one sequence, and only when the value actually differs:
 * the partial changing hook, the changing event, the store, the changed event, then the changed
 * hook. Reference setters keep both ends of a relationship in step by detaching from the old
 * partner before attaching to the new one. Collection setters delegate to EntitySet, whose attach
 * and detach callbacks set or clear each child's back-reference.
 */
namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Treatments")]
	public partial class TreatmentEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance carrying no property name, so every SendPropertyChanging call reuses
		/// it instead of allocating new arguments.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private System.Guid _PatientId;
		
		private System.Nullable<System.Guid> _ExternalId;
		
		private System.Nullable<bool> _IsAnticoagulant;

		/// <summary>
		/// Holds the single related object; left at its default it is neither loaded nor assigned,
		/// so HasLoadedOrAssignedValue reads false.
		/// </summary>
		private EntityRef<InteractionTreatmentsHandledEntity> _InteractionTreatmentsHandledEntity;
		
		/// <summary>
		/// This set and the next hold the same child type but are keyed on different child columns
		/// (Treatment1Id and Treatment2Id), so a treatment can appear on either side of a handled
		/// interaction.
		/// </summary>
		private EntitySet<InteractionsHandledEntity> _InteractionsHandledEntities1;
		
		private EntitySet<InteractionsHandledEntity> _InteractionsHandledEntities2;
		
		private EntitySet<LibCommentEntity> _LibCommentEntities;
		
		private EntitySet<PrescriptionEntity> _PrescriptionEntities;
		
		private EntitySet<PrescriptionQuestionEntity> _PrescriptionQuestionEntities;
		
		private EntitySet<TreatmentExternalHistoryEntity> _TreatmentExternalHistories;

		/// <summary>
		/// Foreign-key reference whose loaded or assigned state decides whether PatientId may still
		/// be set directly.
		/// </summary>
		private EntityRef<PatientEntity> _PatientEntity;

		/// <summary>
		/// When no other part of the class implements these hooks, C# removes the calls, so they
		/// cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnIdChanging(System.Guid value);
		partial void OnIdChanged();
		partial void OnPatientIdChanging(System.Guid value);
		partial void OnPatientIdChanged();
		partial void OnExternalIdChanging(System.Nullable<System.Guid> value);
		partial void OnExternalIdChanged();
		partial void OnIsAnticoagulantChanging(System.Nullable<bool> value);
		partial void OnIsAnticoagulantChanged();

		/// <summary>
		/// Each EntitySet gets this entity's attach and detach methods, so adding or removing a
		/// child through the collection also updates that child's back-reference; OnCreated runs
		/// last, after every collection exists.
		/// </summary>
		public TreatmentEntity()
		{
			this._InteractionTreatmentsHandledEntity = default(EntityRef<InteractionTreatmentsHandledEntity>);
			this._InteractionsHandledEntities1 = new EntitySet<InteractionsHandledEntity>(new Action<InteractionsHandledEntity>(this.attach_InteractionsHandledEntities1), new Action<InteractionsHandledEntity>(this.detach_InteractionsHandledEntities1));
			this._InteractionsHandledEntities2 = new EntitySet<InteractionsHandledEntity>(new Action<InteractionsHandledEntity>(this.attach_InteractionsHandledEntities2), new Action<InteractionsHandledEntity>(this.detach_InteractionsHandledEntities2));
			this._LibCommentEntities = new EntitySet<LibCommentEntity>(new Action<LibCommentEntity>(this.attach_LibCommentEntities), new Action<LibCommentEntity>(this.detach_LibCommentEntities));
			this._PrescriptionEntities = new EntitySet<PrescriptionEntity>(new Action<PrescriptionEntity>(this.attach_PrescriptionEntities), new Action<PrescriptionEntity>(this.detach_PrescriptionEntities));
			this._PrescriptionQuestionEntities = new EntitySet<PrescriptionQuestionEntity>(new Action<PrescriptionQuestionEntity>(this.attach_PrescriptionQuestionEntities), new Action<PrescriptionQuestionEntity>(this.detach_PrescriptionQuestionEntities));
			this._TreatmentExternalHistories = new EntitySet<TreatmentExternalHistoryEntity>(new Action<TreatmentExternalHistoryEntity>(this.attach_TreatmentExternalHistories), new Action<TreatmentExternalHistoryEntity>(this.detach_TreatmentExternalHistories));
			this._PatientEntity = default(EntityRef<PatientEntity>);
			OnCreated();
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
				// Assigning the same value raises no events and calls no hooks.
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					// Changing is raised before the store so listeners see the entity while it
					// still holds its old value.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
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
					// Once a patient object is loaded or assigned, changing only the key would
					// make it disagree with that object, so this throws; to move a treatment to
					// another patient, set PatientEntity instead.
					if (this._PatientEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPatientIdChanging(value);
					this.SendPropertyChanging();
					this._PatientId = value;
					this.SendPropertyChanged("PatientId");
					this.OnPatientIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExternalId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ExternalId
		{
			get
			{
				return this._ExternalId;
			}
			set
			{
				// Nullable comparison: null against null counts as equal, so clearing an already
				// null value fires nothing.
				if ((this._ExternalId != value))
				{
					this.OnExternalIdChanging(value);
					this.SendPropertyChanging();
					this._ExternalId = value;
					this.SendPropertyChanged("ExternalId");
					this.OnExternalIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAnticoagulant", DbType="Bit")]
		public System.Nullable<bool> IsAnticoagulant
		{
			get
			{
				return this._IsAnticoagulant;
			}
			set
			{
				if ((this._IsAnticoagulant != value))
				{
					this.OnIsAnticoagulantChanging(value);
					this.SendPropertyChanging();
					this._IsAnticoagulant = value;
					this.SendPropertyChanged("IsAnticoagulant");
					this.OnIsAnticoagulantChanged();
				}
			}
		}

		/// <summary>
		/// One-to-one link from this Id to the child's TreatmentId; IsForeignKey is false because
		/// the key column lives on the child's table.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_InteractionTreatmentsHandledEntity", Storage="_InteractionTreatmentsHandledEntity", ThisKey="Id", OtherKey="TreatmentId", IsUnique=true, IsForeignKey=false)]
		public InteractionTreatmentsHandledEntity InteractionTreatmentsHandledEntity
		{
			get
			{
				return this._InteractionTreatmentsHandledEntity.Entity;
			}
			set
			{
				InteractionTreatmentsHandledEntity previousValue = this._InteractionTreatmentsHandledEntity.Entity;
				// The second condition lets an assignment through even when the value matches, as
				// long as the reference was never loaded or assigned, so a first assignment of
				// null is still stored.
				if (((previousValue != value) 
							|| (this._InteractionTreatmentsHandledEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old partner is told; if the partner's
						// setter calls back here with null, the stored value already matches and
						// the exchange stops.
						this._InteractionTreatmentsHandledEntity.Entity = null;
						previousValue.TreatmentEntity = null;
					}
					this._InteractionTreatmentsHandledEntity.Entity = value;
					if ((value != null))
					{
						value.TreatmentEntity = this;
					}
					this.SendPropertyChanged("InteractionTreatmentsHandledEntity");
				}
			}
		}
		
		/// <summary>
		/// Assign replaces the set's contents, and each child added or removed passes through the
		/// attach or detach callback given in the constructor.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_InteractionsHandledEntity", Storage="_InteractionsHandledEntities1", ThisKey="Id", OtherKey="Treatment1Id")]
		public EntitySet<InteractionsHandledEntity> InteractionsHandledEntities1
		{
			get
			{
				return this._InteractionsHandledEntities1;
			}
			set
			{
				this._InteractionsHandledEntities1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_InteractionsHandledEntity1", Storage="_InteractionsHandledEntities2", ThisKey="Id", OtherKey="Treatment2Id")]
		public EntitySet<InteractionsHandledEntity> InteractionsHandledEntities2
		{
			get
			{
				return this._InteractionsHandledEntities2;
			}
			set
			{
				this._InteractionsHandledEntities2.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_LibCommentEntity", Storage="_LibCommentEntities", ThisKey="Id", OtherKey="TreatmentId")]
		public EntitySet<LibCommentEntity> LibCommentEntities
		{
			get
			{
				return this._LibCommentEntities;
			}
			set
			{
				this._LibCommentEntities.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_PrescriptionEntity", Storage="_PrescriptionEntities", ThisKey="Id", OtherKey="TreatmentId")]
		public EntitySet<PrescriptionEntity> PrescriptionEntities
		{
			get
			{
				return this._PrescriptionEntities;
			}
			set
			{
				this._PrescriptionEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_PrescriptionQuestionEntity", Storage="_PrescriptionQuestionEntities", ThisKey="Id", OtherKey="TreatmentId")]
		public EntitySet<PrescriptionQuestionEntity> PrescriptionQuestionEntities
		{
			get
			{
				return this._PrescriptionQuestionEntities;
			}
			set
			{
				this._PrescriptionQuestionEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_TreatmentExternalHistoryEntity", Storage="_TreatmentExternalHistories", ThisKey="Id", OtherKey="TreatmentId")]
		public EntitySet<TreatmentExternalHistoryEntity> TreatmentExternalHistoryEntities
		{
			get
			{
				return this._TreatmentExternalHistories;
			}
			set
			{
				this._TreatmentExternalHistories.Assign(value);
			}
		}

		/// <summary>
		/// Many-to-one link from PatientId to the patient's Id; the key column is on this table.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_TreatmentEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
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
						this._PatientEntity.Entity = null;
						// Removing from the old patient's collection lets that side drop its link
						// as well.
						previousValue.TreatmentEntities.Remove(this);
					}
					this._PatientEntity.Entity = value;
					if ((value != null))
					{
						value.TreatmentEntities.Add(this);
						// The key field is written directly, because the PatientId setter would
						// throw now that the reference is assigned; only the PatientEntity change
						// is announced.
						this._PatientId = value.Id;
					}
					else
					{
						// With no patient the key is reset to the default Guid, so the key and the
						// reference stay in step.
						this._PatientId = default(System.Guid);
					}
					this.SendPropertyChanged("PatientEntity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the changing event only when a handler is subscribed; it is virtual so a subclass
		/// can change how notification happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, each call builds new arguments naming the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Run by the first interaction set when a child is added: changing is raised first so
		/// listeners see this entity before the relationship changes, then the child's Treatment
		/// property is pointed at this entity.
		/// </summary>
		private void attach_InteractionsHandledEntities1(InteractionsHandledEntity entity)
		{
			this.SendPropertyChanging();
			entity.Treatment = this;
		}
		
		/// <summary>
		/// Run when a child leaves the first interaction set; clears the child's Treatment
		/// property.
		/// </summary>
		private void detach_InteractionsHandledEntities1(InteractionsHandledEntity entity)
		{
			this.SendPropertyChanging();
			entity.Treatment = null;
		}
		
		/// <summary>
		/// The second interaction set links through the child's TreatmentEntity property instead of
		/// Treatment.
		/// </summary>
		private void attach_InteractionsHandledEntities2(InteractionsHandledEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = this;
		}
		
		/// <summary>
		/// Clears the child's TreatmentEntity when it leaves the second set.
		/// </summary>
		private void detach_InteractionsHandledEntities2(InteractionsHandledEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = null;
		}
		
		/// <summary>
		/// Comment children point back to this entity when added.
		/// </summary>
		private void attach_LibCommentEntities(LibCommentEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = this;
		}
		
		/// <summary>
		/// Removed comments lose their back-reference.
		/// </summary>
		private void detach_LibCommentEntities(LibCommentEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = null;
		}
		
		/// <summary>
		/// Prescriptions attach through their TreatmentEntity property.
		/// </summary>
		private void attach_PrescriptionEntities(PrescriptionEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = this;
		}
		
		/// <summary>
		/// Detaching a prescription clears its link.
		/// </summary>
		private void detach_PrescriptionEntities(PrescriptionEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = null;
		}
		
		/// <summary>
		/// Prescription questions attach the same way as prescriptions.
		/// </summary>
		private void attach_PrescriptionQuestionEntities(PrescriptionQuestionEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = this;
		}
		
		/// <summary>
		/// Detaching clears the question's link.
		/// </summary>
		private void detach_PrescriptionQuestionEntities(PrescriptionQuestionEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = null;
		}
		
		/// <summary>
		/// External history rows attach through TreatmentEntity.
		/// </summary>
		private void attach_TreatmentExternalHistories(TreatmentExternalHistoryEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = this;
		}
		
		/// <summary>
		/// Removing a history row from the set clears its back-reference.
		/// </summary>
		private void detach_TreatmentExternalHistories(TreatmentExternalHistoryEntity entity)
		{
			this.SendPropertyChanging();
			entity.TreatmentEntity = null;
		}
	}
}
