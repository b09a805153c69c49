/*
 * Maps rows of dbo.PrescriptionAnswers to a LINQ to SQL entity with change events for the
 * DataContext, each row tied to one question through a non-null QuestionId. Scalar setters skip
 * equal values, otherwise they run the Changing hook, raise PropertyChanging, store, raise
 * PropertyChanged and run the Changed hook. QuestionId and the PrescriptionQuestionEntity
 * reference describe the same parent. The ID setter refuses changes once the reference is loaded
 * or assigned. The reference setter moves the answer between questions' PrescriptionAnswerEntities
 * sets and copies the question's Id into QuestionId.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrescriptionAnswers")]
	public partial class PrescriptionAnswerEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments reused for every PropertyChanging, so listeners aren't told
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _Type;
		
		private string _Comment;
		
		private System.DateTime _Timestamp;
		
		private System.Guid _QuestionId;
		
		private System.Nullable<bool> _Sent;
		
		private System.Nullable<System.DateTime> _SentTimestamp;
		
		private System.Nullable<bool> _Accepted;
		
		/// <summary>
		/// Starts empty. HasLoadedOrAssignedValue turns true once the question is loaded or the
		/// reference is set, and from then on QuestionId's setter throws on change.
		/// </summary>
		private EntityRef<PrescriptionQuestionEntity> _PrescriptionQuestionEntity;

	    #region Extensibility Method Definitions
	    partial void OnCreated();
	    partial void OnIdChanging(System.Guid value);
	    partial void OnIdChanged();
	    partial void OnTypeChanging(string value);
	    partial void OnTypeChanged();
	    partial void OnCommentChanging(string value);
	    partial void OnCommentChanged();
	    partial void OnTimestampChanging(System.DateTime value);
	    partial void OnTimestampChanged();
	    partial void OnQuestionIdChanging(System.Guid value);
	    partial void OnQuestionIdChanged();
	    partial void OnSentChanging(System.Nullable<bool> value);
	    partial void OnSentChanged();
	    partial void OnSentTimestampChanging(System.Nullable<System.DateTime> value);
	    partial void OnSentTimestampChanged();
	    partial void OnAcceptedChanging(System.Nullable<bool> value);
	    partial void OnAcceptedChanged();
	    #endregion

		public PrescriptionAnswerEntity()
		{
			this._PrescriptionQuestionEntity = default(EntityRef<PrescriptionQuestionEntity>);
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
				if ((this._Id != value))
				{
					this.OnIdChanging(value);
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
					this.OnIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NOT NULL single-character column with CanBeNull=false, yet the setter itself rejects
		/// neither null nor longer strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(1) NOT NULL", CanBeNull=false)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(MAX)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this.OnCommentChanging(value);
					this.SendPropertyChanging();
					this._Comment = value;
					this.SendPropertyChanged("Comment");
					this.OnCommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="DateTime NOT NULL")]
		public System.DateTime Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.OnTimestampChanging(value);
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
					this.OnTimestampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuestionId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid QuestionId
		{
			get
			{
				return this._QuestionId;
			}
			set
			{
				if ((this._QuestionId != value))
				{
					// Changing the Guid once the question object is known would let the two
					// disagree. The change must go through PrescriptionQuestionEntity instead.
					if (this._PrescriptionQuestionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnQuestionIdChanging(value);
					this.SendPropertyChanging();
					this._QuestionId = value;
					this.SendPropertyChanged("QuestionId");
					this.OnQuestionIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Sent, SentTimestamp and Accepted are nullable and set independently; nothing in this
		/// class ties the timestamp to the Sent flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sent", DbType="Bit")]
		public System.Nullable<bool> Sent
		{
			get
			{
				return this._Sent;
			}
			set
			{
				if ((this._Sent != value))
				{
					this.OnSentChanging(value);
					this.SendPropertyChanging();
					this._Sent = value;
					this.SendPropertyChanged("Sent");
					this.OnSentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentTimestamp", DbType="DateTime")]
		public System.Nullable<System.DateTime> SentTimestamp
		{
			get
			{
				return this._SentTimestamp;
			}
			set
			{
				if ((this._SentTimestamp != value))
				{
					this.OnSentTimestampChanging(value);
					this.SendPropertyChanging();
					this._SentTimestamp = value;
					this.SendPropertyChanged("SentTimestamp");
					this.OnSentTimestampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accepted", DbType="Bit")]
		public System.Nullable<bool> Accepted
		{
			get
			{
				return this._Accepted;
			}
			set
			{
				if ((this._Accepted != value))
				{
					this.OnAcceptedChanging(value);
					this.SendPropertyChanging();
					this._Accepted = value;
					this.SendPropertyChanged("Accepted");
					this.OnAcceptedChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull=true makes LINQ to SQL delete this answer on SubmitChanges once the
		/// reference is null, so the null branch below leads to a delete rather than an update.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PrescriptionQuestionEntity_PrescriptionAnswerEntity", Storage="_PrescriptionQuestionEntity", ThisKey="QuestionId", OtherKey="Id", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public PrescriptionQuestionEntity PrescriptionQuestionEntity
		{
			get
			{
				return this._PrescriptionQuestionEntity.Entity;
			}
			set
			{
				PrescriptionQuestionEntity previousValue = this._PrescriptionQuestionEntity.Entity;
				// Also enters for an unloaded reference when previous and value are both null,
				// which marks it assigned and resets QuestionId.
				if (((previousValue != value) 
							|| (this._PrescriptionQuestionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old question's set is told. A
						// callback from that set that assigns null here therefore sees no change
						// and stops.
						this._PrescriptionQuestionEntity.Entity = null;
						previousValue.PrescriptionAnswerEntities.Remove(this);
					}
					this._PrescriptionQuestionEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionAnswerEntities.Add(this);
						// Written to the field, not through QuestionId's setter, which would throw
						// with the reference now assigned; PropertyChanged reports only
						// PrescriptionQuestionEntity.
						this._QuestionId = value.Id;
					}
					else
					{
						// The column can't hold null, so with no question the key falls back to
						// default(Guid).
						this._QuestionId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionQuestionEntity");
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
		
		/// <summary>
		/// New arguments on each call, naming the property that changed, unlike the static
		/// empty-name instance used on the Changing side.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
