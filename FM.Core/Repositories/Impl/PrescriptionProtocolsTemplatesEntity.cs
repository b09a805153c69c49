/*
 * Maps rows of dbo.PrescriptionProtocolsTemplates for LINQ to SQL; each row links a protocol to a
 * template through a composite key of two GUIDs. Each key property is paired with an EntityRef
 * association. Assigning an associated entity sets the matching key and keeps that entity's
 * PrescriptionProtocolsTemplatesEntities collection in step. Key setters refuse a change once
 * their association is loaded or assigned. Every change raises PropertyChanging before it and
 * PropertyChanged after it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
	[Table(Name="dbo.PrescriptionProtocolsTemplates")]
	public class PrescriptionProtocolsTemplatesEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// no property name is reported and nothing is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _ProtocolId;

		private System.Guid _TemplateId;

		private EntityRef<PrescriptionProtocolEntity> _PrescriptionProtocolEntity;

		private EntityRef<PrescriptionTemplateEntity> _PrescriptionTemplateEntity;

		public PrescriptionProtocolsTemplatesEntity()
		{
			// A default EntityRef has no loaded or assigned value, so the key setters may change
			// the ids until an association is set or loaded.
			_PrescriptionProtocolEntity = default(EntityRef<PrescriptionProtocolEntity>);
			_PrescriptionTemplateEntity = default(EntityRef<PrescriptionTemplateEntity>);
		}

		[Column(Storage="_ProtocolId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid ProtocolId
		{
			get
			{
				return this._ProtocolId;
			}
			set
			{
				if ((this._ProtocolId != value))
				{
					// Changing only the key would disagree with the loaded or assigned protocol,
					// so the change is rejected; assign PrescriptionProtocolEntity instead.
					if (this._PrescriptionProtocolEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProtocolId = value;
					this.SendPropertyChanged("ProtocolId");
				}
			}
		}

		[Column(Storage="_TemplateId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid TemplateId
		{
			get
			{
				return this._TemplateId;
			}
			set
			{
				if ((this._TemplateId != value))
				{
					// Same rule as for ProtocolId: once a template is loaded or assigned, change
					// the key through PrescriptionTemplateEntity.
					if (this._PrescriptionTemplateEntity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TemplateId = value;
					this.SendPropertyChanged("TemplateId");
				}
			}
		}

		[Association(Name="PrescriptionProtocolEntity_PrescriptionProtocolsTemplatesEntity", Storage="_PrescriptionProtocolEntity", ThisKey="ProtocolId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionProtocolEntity PrescriptionProtocolEntity
		{
			get
			{
				return this._PrescriptionProtocolEntity.Entity;
			}
			set
			{
				PrescriptionProtocolEntity previousValue = this._PrescriptionProtocolEntity.Entity;
				// The second test lets an unchanged value still be recorded; for example,
				// assigning null to a new row marks the reference as assigned and resets
				// ProtocolId to Guid.Empty.
				if (((previousValue != value) 
							|| (this._PrescriptionProtocolEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// If removal from the old protocol's collection assigns this property back
						// to null, the already cleared reference makes that call do nothing.
						this._PrescriptionProtocolEntity.Entity = null;
						previousValue.PrescriptionProtocolsTemplatesEntities.Remove(this);
					}
					this._PrescriptionProtocolEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionProtocolsTemplatesEntities.Add(this);
						// The backing field is written directly, which skips the key setter's
						// check and its events, so only the association name is reported.
						this._ProtocolId = value.Id;
					}
					else
					{
						// A null protocol leaves ProtocolId as Guid.Empty.
						this._ProtocolId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionProtocolEntity");
				}
			}
		}

		[Association(Name="PrescriptionTemplateEntity_PrescriptionProtocolsTemplatesEntity", Storage="_PrescriptionTemplateEntity", ThisKey="TemplateId", OtherKey="Id", IsForeignKey=true)]
		public PrescriptionTemplateEntity PrescriptionTemplateEntity
		{
			get
			{
				return this._PrescriptionTemplateEntity.Entity;
			}
			set
			{
				PrescriptionTemplateEntity previousValue = this._PrescriptionTemplateEntity.Entity;
				if (((previousValue != value) 
							|| (this._PrescriptionTemplateEntity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PrescriptionTemplateEntity.Entity = null;
						previousValue.PrescriptionProtocolsTemplatesEntities.Remove(this);
					}
					this._PrescriptionTemplateEntity.Entity = value;
					if ((value != null))
					{
						value.PrescriptionProtocolsTemplatesEntities.Add(this);
						// As for the protocol: TemplateId follows the assigned template, or
						// becomes Guid.Empty when it is null.
						this._TemplateId = value.Id;
					}
					else
					{
						this._TemplateId = default(System.Guid);
					}
					this.SendPropertyChanged("PrescriptionTemplateEntity");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// A new args object is built for each raise because it carries the changed property's
			// name.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
