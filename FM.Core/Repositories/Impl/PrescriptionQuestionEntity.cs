/*
 * Maps one row of dbo.PrescriptionQuestions for LINQ to SQL and keeps its two links in step. Each
 * column setter does nothing when the value is unchanged. Otherwise it raises PropertyChanging
 * before the write and PropertyChanged after it, so a change tracker listening to these events can
 * record the edit. Answers hang off the question through an EntitySet whose attach and detach
 * callbacks set each answer's back reference. The owning treatment is held in an EntityRef, and
 * its setter keeps TreatmentId and the treatment's question collection matched to the reference.
 */
namespace FM.Core.Repositories.Impl {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionQuestions")]
	public class PrescriptionQuestionEntity : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging event, so that event always
		/// carries an empty property name and listeners cannot tell which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _Id;

		private System.Guid _TreatmentId;

		private string _Type;

		private string _Comment;

		private System.Nullable<System.DateTime> _Timestamp;

		private string _Institution;

		private string _Pharmacy;

		private System.Nullable<bool> _Sent;

		private System.Nullable<System.DateTime> _SentTimestamp;

		private System.Nullable<bool> _NotVisible;

		private string _Source;

		private string _Pll;

		private EntitySet<PrescriptionAnswerEntity> _PrescriptionAnswerEntities;

		private EntityRef<TreatmentEntity> _TreatmentEntity;

		/// <summary>
		/// Passes both nullable timestamps through Extensions.FixDbDt once a row's values are in
		/// the fields; TreatmentEntity's ID and other columns are left as loaded.
		/// </summary>
		private void OnLoaded() {
		    this._Timestamp = Extensions.FixDbDt(this._Timestamp);
		    this._SentTimestamp = Extensions.FixDbDt(this._SentTimestamp);
		}

		public PrescriptionQuestionEntity() {
			// The two callbacks run as answers enter or leave the set, including through Assign,
			// so an answer's back reference follows its membership.
			this._PrescriptionAnswerEntities = new EntitySet<PrescriptionAnswerEntity>(new System.Action<PrescriptionAnswerEntity>(this.attach_PrescriptionAnswerEntities), new System.Action<PrescriptionAnswerEntity>(this.detach_PrescriptionAnswerEntities));
			// A default EntityRef holds nothing and reports HasLoadedOrAssignedValue as false,
			// which is what lets TreatmentId be written directly until a treatment is loaded or
			// assigned.
			this._TreatmentEntity = default(EntityRef<TreatmentEntity>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id {
			get {
				return this._Id;
			}
			set {
				if ((this._Id != value)) {
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TreatmentId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid TreatmentId {
			get {
				return this._TreatmentId;
			}
			set {
				if ((this._TreatmentId != value)) {
					// Once a treatment is loaded or assigned, changing the raw key throws; change
					// the owner through TreatmentEntity instead, which moves the ID and the
					// reference together.
					if (this._TreatmentEntity.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TreatmentId = value;
					this.SendPropertyChanged("TreatmentId");
				}
			}
		}
		
		/// <summary>
		/// The mapping marks this column NOT NULL with room for one character, so a null Type is
		/// not a valid value for a saved row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string Type {
			get {
				return this._Type;
			}
			set {
				if ((this._Type != value)) {
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(MAX)")]
		public string Comment {
			get {
				return this._Comment;
			}
			set {
				if ((this._Comment != value)) {
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="DateTime")]
		public System.Nullable<System.DateTime> Timestamp {
			get {
				return this._Timestamp;
			}
			set {
				// Nullable comparison treats two nulls as equal, so setting null over null raises
				// no events.
				if ((this._Timestamp != value)) {
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Institution", DbType="NVarChar(100)")]
		public string Institution {
			get {
				return this._Institution;
			}
			set {
				if ((this._Institution != value)) {
					this.SendPropertyChanging();
					this._Institution = value;
					this.SendPropertyChanged("Institution");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pharmacy", DbType="NVarChar(100)")]
		public string Pharmacy {
			get {
				return this._Pharmacy;
			}
			set {
				if ((this._Pharmacy != value)) {
					this.SendPropertyChanging();
					this._Pharmacy = value;
					this.SendPropertyChanged("Pharmacy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sent", DbType="Bit")]
		public System.Nullable<bool> Sent {
			get {
				return this._Sent;
			}
			set {
				if ((this._Sent != value)) {
					this.SendPropertyChanging();
					this._Sent = value;
					this.SendPropertyChanged("Sent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentTimestamp", DbType="DateTime")]
		public System.Nullable<System.DateTime> SentTimestamp {
			get {
				return this._SentTimestamp;
			}
			set {
				if ((this._SentTimestamp != value)) {
					this.SendPropertyChanging();
					this._SentTimestamp = value;
					this.SendPropertyChanged("SentTimestamp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotVisible", DbType="Bit")]
		public System.Nullable<bool> NotVisible {
			get {
				return this._NotVisible;
			}
			set {
				if ((this._NotVisible != value)) {
					this.SendPropertyChanging();
					this._NotVisible = value;
					this.SendPropertyChanged("NotVisible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Source", DbType="NVarChar(1)")]
		public string Source {
			get {
				return this._Source;
			}
			set {
				if ((this._Source != value)) {
					this.SendPropertyChanging();
					this._Source = value;
					this.SendPropertyChanged("Source");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pll", DbType="NVarChar(255)")]
		public string Pll {
			get {
				return this._Pll;
			}
			set {
				if ((this._Pll != value)) {
					this.SendPropertyChanging();
					this._Pll = value;
					this.SendPropertyChanged("Pll");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionQuestionEntity_PrescriptionAnswerEntity", Storage="_PrescriptionAnswerEntities", ThisKey="Id", OtherKey="QuestionId")]
		public EntitySet<PrescriptionAnswerEntity> PrescriptionAnswerEntities {
			get {
				return this._PrescriptionAnswerEntities;
			}
			set {
				// Assign replaces the set's contents, so removed answers pass through detach and
				// new ones through attach.
				this._PrescriptionAnswerEntities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TreatmentEntity_PrescriptionQuestionEntity", Storage="_TreatmentEntity", ThisKey="TreatmentId", OtherKey="Id", IsForeignKey=true)]
		public TreatmentEntity TreatmentEntity {
			get {
				return this._TreatmentEntity.Entity;
			}
			set {
				TreatmentEntity previousValue = this._TreatmentEntity.Entity;
				// The second test lets an assignment proceed even when both the old and new values
				// are null, as long as nothing was loaded yet. For example, setting null on a
				// fresh entity still marks the reference as assigned and sets TreatmentId to
				// Guid.Empty.
				if (((previousValue != value) 
							|| (this._TreatmentEntity.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before removal from the old treatment's
						// collection, so anything that reacts to that removal already sees this
						// question detached.
						this._TreatmentEntity.Entity = null;
						previousValue.PrescriptionQuestionEntities.Remove(this);
					}
					this._TreatmentEntity.Entity = value;
					if ((value != null)) {
						value.PrescriptionQuestionEntities.Add(this);
						// The key is written to the field, not through TreatmentId, because that
						// setter would throw now that the reference holds a value; no separate
						// TreatmentId change event is raised.
						this._TreatmentId = value.Id;
					}
					else {
						// With no treatment, the key falls back to Guid.Empty, which the NOT NULL
						// column can still store.
						this._TreatmentId = default(System.Guid);
					}
					this.SendPropertyChanged("TreatmentEntity");
				}
			}
		}

	    public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// With no subscribers this is a no-op, so entities used outside a tracking context
			// raise nothing.
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				// Unlike the changing event, each changed event gets fresh arguments carrying the
				// property's name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_PrescriptionAnswerEntities(PrescriptionAnswerEntity entity) {
			this.SendPropertyChanging();
			// Raising PropertyChanging first marks this question as modified before the answer's
			// own setter adjusts its back reference to point here.
			entity.PrescriptionQuestionEntity = this;
		}
		
		private void detach_PrescriptionAnswerEntities(PrescriptionAnswerEntity entity) {
			this.SendPropertyChanging();
			// Clearing the answer's back reference runs through the answer's own setter, the
			// reverse of attach.
			entity.PrescriptionQuestionEntity = null;
		}
	}
}
