/*
 * Maps one row of dbo.PatientDeliveryRequestComments for LINQ to SQL: a Guid key, the owning
 * patient's Guid, the comment text and a default flag. Each setter does nothing for an equal
 * value. Otherwise it raises PropertyChanging before the write and PropertyChanged after it, which
 * is how a change-tracking DataContext learns the row changed. The PatientEntity reference and the
 * PatientId column are kept in step, and once the reference is set, PatientId can only change
 * through it.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PatientDeliveryRequestComments")]
    public class PatientDeliveryRequestCommentEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name goes out with every PropertyChanging
        /// event, so listeners learn that something will change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _Id;

        private System.Guid _PatientId;

        private string _Comment;

        private bool _IsDefault;

        private EntityRef<PatientEntity> _PatientEntity;

        public PatientDeliveryRequestCommentEntity()
        {
            this._PatientEntity = default(EntityRef<PatientEntity>);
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
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PatientId", DbType = "UniqueIdentifier NOT NULL")]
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
                    // Changing the key while a patient object is loaded or assigned would make the
                    // two disagree, so it throws; change the patient through PatientEntity
                    // instead.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._Comment = value;
                    this.SendPropertyChanged("Comment");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDefault", DbType = "Bit NOT NULL")]
        public bool IsDefault
        {
            get
            {
                return this._IsDefault;
            }
            set
            {
                if ((this._IsDefault != value))
                {
                    this.SendPropertyChanging();
                    this._IsDefault = value;
                    this.SendPropertyChanged("IsDefault");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PatientEntity_PatientDeliveryRequestCommentEntity", Storage = "_PatientEntity", ThisKey = "PatientId", OtherKey = "Id", IsForeignKey = true)]
        public PatientEntity PatientEntity
        {
            get
            {
                return this._PatientEntity.Entity;
            }
            set
            {
                PatientEntity previousValue = this._PatientEntity.Entity;
                // The second test lets the first assignment run even when the value matches. On a
                // new entity, setting null finds previousValue null too, yet the body still runs:
                // it stores Guid.Empty in _PatientId and marks the reference assigned, and after
                // that, writes to PatientId throw.
                if (((previousValue != value)
                            || (this._PatientEntity.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove so that this comment no longer
                        // points at the old patient while that patient's collection is updated.
                        this._PatientEntity.Entity = null;
                        previousValue.PatientDeliveryRequestCommentEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.PatientDeliveryRequestCommentEntities.Add(this);
                        // Writes the field, not the PatientId property, which would throw now that
                        // the reference is assigned and would raise a second pair of events.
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

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each event is raised only when it has subscribers. The method is virtual, so a subclass
        /// can change how notifications go out.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
