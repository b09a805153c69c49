/*
 * Maps a row of dbo.InteractionDisplayRules, pairing an InteractionEntity with a one-character
 * rule. The two columns together are the primary key, so one interaction can carry several
 * distinct rules. Setters raise PropertyChanging and PropertyChanged only on a real change. The
 * InteractionEntity setter keeps InteractionId and the parent's InteractionDisplayRuleEntities
 * collection in step.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InteractionDisplayRules")]
	public class InteractionDisplayRuleEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InteractionId;
		
		private char _DisplayRule;
		
		private EntityRef<InteractionEntity> _InteractionEntity;

		public InteractionDisplayRuleEntity()
		{
			this._InteractionEntity = default(EntityRef<InteractionEntity>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InteractionId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int InteractionId
		{
			get
			{
				return this._InteractionId;
			}
			set
			{
				if ((this._InteractionId != value))
				{
					if (this._InteractionEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._InteractionId = value;
					this.SendPropertyChanged("InteractionId");
				}
			}
		}
		
		/// <summary>
		/// Part of the composite key with InteractionId; an unset value stays '\0', the default
		/// char.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayRule", DbType="Char(1) NOT NULL", IsPrimaryKey=true)]
		public char DisplayRule
		{
			get
			{
				return this._DisplayRule;
			}
			set
			{
				if ((this._DisplayRule != value))
				{
					this.SendPropertyChanging();
					this._DisplayRule = value;
					this.SendPropertyChanged("DisplayRule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="InteractionEntity_InteractionDisplayRuleEntity", Storage="_InteractionEntity", ThisKey="InteractionId", OtherKey="Id", IsForeignKey=true)]
		public InteractionEntity InteractionEntity
		{
			get
			{
				return this._InteractionEntity.Entity;
			}
			set
			{
				InteractionEntity previousValue = this._InteractionEntity.Entity;
				// The second test lets the first assignment run even when both values are null. On
				// a new object, setting null still marks the reference as assigned and resets
				// InteractionId to 0, after which the InteractionId setter throws on any new
				// value.
				if (((previousValue != value) 
							|| (this._InteractionEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is touched,
						// so while Remove runs this object already reports no parent.
						this._InteractionEntity.Entity = null;
						previousValue.InteractionDisplayRuleEntities.Remove(this);
					}
					this._InteractionEntity.Entity = value;
					if ((value != null))
					{
						value.InteractionDisplayRuleEntities.Add(this);
						this._InteractionId = value.Id;
					}
					else
					{
						this._InteractionId = default(int);
					}
					this.SendPropertyChanged("InteractionEntity");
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
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
