/*
 * Maps rows of dbo.PrintoutLog to objects for LINQ to SQL. Each row records a printout type, a
 * print time and compressed data, linked to one user and one patient. Setters raise
 * PropertyChanging and PropertyChanged around each real change, so a DataContext can track edits.
 * UserId and PatientId are required Guid keys paired with EntityRef fields. The association
 * setters move this row between the parents' PrintoutLogEntities collections and copy the parent's
 * Id, and clearing a parent sets its key to Guid.Empty rather than null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;
namespace FM.Core.Repositories.Impl
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System;

    [Table(Name="dbo.PrintoutLog")]
    public class PrintoutLogEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// A shared argument object with an empty property name is used for every PropertyChanging
        /// raise.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private char _PrintoutType;
        
        /// <summary>
        /// This is a required key, so it cannot hold null; an unlinked row holds Guid.Empty.
        /// </summary>
        private System.Guid _UserId;
        
        private System.Guid _PatientId;
        
        private System.DateTime _PrintTime;
        
        private byte[] _DataCompressed;
        
        /// <summary>
        /// Both references start as default structs with no loaded or assigned value, which keeps
        /// UserId and PatientId directly settable.
        /// </summary>
        private EntityRef<UserEntity> _UserEntity;

        private EntityRef<PatientEntity> _PatientEntity;

        public PrintoutLogEntity()
        {
			this._UserEntity = default(EntityRef<UserEntity>);
			this._PatientEntity = default(EntityRef<PatientEntity>);
        }
        
        [Column(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Equal values raise no events, so the entity is not reported as changed.
                if ((this._Id != value))
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [Column(Storage="_PrintoutType", DbType="Char(1) NOT NULL")]
        public char PrintoutType
        {
            get
            {
                return this._PrintoutType;
            }
            set
            {
                if ((this._PrintoutType != value))
                {
                    this.SendPropertyChanging();
                    this._PrintoutType = value;
                    this.SendPropertyChanged("PrintoutType");
                }
            }
        }
        
        [Column(Storage="_UserId", DbType="UniqueIdentifier NOT NULL")]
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
					// After a user is loaded or assigned, the key may only change through
					// UserEntity; a direct change throws
					// ForeignKeyReferenceAlreadyHasValueException.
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
        
        [Column(Storage="_PatientId", DbType="UniqueIdentifier NOT NULL")]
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
					// This is the same guard for the patient: once a patient is loaded or
					// assigned, change PatientEntity instead.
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
        
        [Column(Storage="_PrintTime", DbType="DateTime NOT NULL")]
        public System.DateTime PrintTime
        {
            get
            {
                return this._PrintTime;
            }
            set
            {
                if ((this._PrintTime != value))
                {
                    this.SendPropertyChanging();
                    this._PrintTime = value;
                    this.SendPropertyChanged("PrintTime");
                }
            }
        }
        
        /// <summary>
        /// UpdateCheck.Never leaves this column out of the optimistic concurrency check that LINQ
        /// to SQL performs on update and delete, so the large binary value is not compared.
        /// </summary>
        [Column(Storage="_DataCompressed", DbType="VarBinary(MAX) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public byte[] DataCompressed
        {
            get
            {
                return this._DataCompressed;
            }
            set
            {
                // For arrays, != compares references. A new array with the same bytes still raises
                // both events, while editing the held array in place raises none.
                if ((this._DataCompressed != value))
                {
                    this.SendPropertyChanging();
                    this._DataCompressed = value;
                    this.SendPropertyChanged("DataCompressed");
                }
            }
        }
        
        [Association(Name="UserEntity_PrintoutLogEntity", Storage="_UserEntity", ThisKey="UserId", OtherKey="Id", IsForeignKey=true)]
        public UserEntity UserEntity
        {
            get
            {
                return this._UserEntity.Entity;
            }
            set
            {
                UserEntity previousValue = this._UserEntity.Entity;
                // This also runs when the reference was never loaded or assigned, so a first
                // assignment of null marks it as assigned.
                if (((previousValue != value) 
                            || (this._UserEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Detach from the old user on both sides before attaching the new one.
                        this._UserEntity.Entity = null;
                        previousValue.PrintoutLogEntities.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PrintoutLogEntities.Add(this);
                        // The Id is written to the field because the UserId setter would throw now
                        // that the reference has a value.
                        this._UserId = value.Id;
                    }
                    else
                    {
                        // The key is a non-nullable Guid, so removing the user leaves Guid.Empty
                        // in UserId rather than null.
                        this._UserId = default(System.Guid);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        [Association(Name="PatientEntity_PrintoutLogEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                // This follows the same pattern as UserEntity, for the patient and its
                // PrintoutLogEntities collection, bypassing the throwing PatientId setter.
                if (((previousValue != value) 
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PatientEntity.Entity = null;
                        previousValue.PrintoutLogEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PrintoutLogEntities.Add(this);
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        // Clearing the patient likewise leaves Guid.Empty in PatientId.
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
                // This is only invoked when handlers exist, with the shared empty-name arguments.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The arguments carry the name of the property that changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
