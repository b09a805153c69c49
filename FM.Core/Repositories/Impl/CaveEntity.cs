/*
 * Maps one row of the dbo.Cave table to an object for LINQ to SQL, and reports edits through the
 * two change events that the library's change tracking listens to. Each column property stores its
 * value in the private field named in its Column attribute. Its setter raises PropertyChanging
 * before the write and PropertyChanged after it, and does neither when the new value equals the
 * old. Four key columns are paired with association properties that hold the related UserEntity or
 * PatientEntity. Assigning one of these updates both the key field and the other object's
 * collection, and once one is loaded or assigned, its key property refuses a different value.
 * Detail rows hang off CaveDetailEntities, whose attach and detach callbacks set each detail's
 * back-reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace FM.Core.Repositories.Impl
{
    /// <summary>
    /// Every mapped property below names its backing field through Storage, so LINQ to SQL reads
    /// and writes those fields directly when it loads rows. The setters run only when application
    /// code assigns a value.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Cave")]
    public class CaveEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, immutable instance is passed with every PropertyChanging event raised by any
        /// CaveEntity. It carries no property name, so a handler learns only that something on the
        /// sender is about to change, not what.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _Id;
        
        private System.Guid _GroupId;
        
        /// <summary>
        /// Key of the patient row. It is kept in step with _PatientEntity by the PatientEntity
        /// setter, which writes this field directly.
        /// </summary>
        private System.Guid _PatientId;
        
        private bool _InactiveSubstanceReaction;
        
        private string _Description;
        
        private System.DateTime _RegistrationDate;
        
        private string _Signature;
        
        private bool _IsActive;
        
        private bool _IsHeadOfCaveChain;
        
        private string _Name;
        
        private string _BrandNameId;
        
        private string _ActiveSubstanceId;
        
        private string _ATC;
        
        private System.DateTime _UpdatedTimestamp;

        /// <summary>
        /// Reaksjon and Kilde are optional text columns of up to 128 characters each. The class
        /// gives them no meaning beyond storage and change notification.
        /// </summary>
        private string _Reaksjon;

        private string _Kilde;

        private string _SignerOrganization;

        private string _SignerHprId;

        private string _SignerRole;

        /// <summary>
        /// Key column paired with the _UserEntity reference (association UserEntity_CaveEntity2),
        /// not with _User. The pairing follows the Storage and ThisKey values in the association
        /// attributes further down.
        /// </summary>
        private System.Nullable<System.Guid> _RegisteredBy;

        private string _DeactivatedBy;

        private string _BrandName;

        private string _BrandNameAtc;

        /// <summary>
        /// Seriousness, Likelihood, FirstDiscoveredCode and DeletedForReason each hold a single
        /// NChar(1) code, or null when the column is null. No set of allowed characters is checked
        /// anywhere in this class.
        /// </summary>
        private System.Nullable<char> _Seriousness;

        private System.Nullable<char> _Likelihood;

        private System.Nullable<char> _FirstDiscoveredCode;

        private System.Nullable<int> _FirstDiscoveredAge;

        private System.Nullable<System.DateTime> _FirstDiscoveredDate;

        private System.Nullable<bool> _IsDiscarded;

        private System.Nullable<bool> _IsDeleted;

        private string _DisprovedComment;

        private System.Nullable<char> _DeletedForReason;

        /// <summary>
        /// Key column paired with _User (association UserEntity_CaveEntity).
        /// </summary>
        private System.Nullable<System.Guid> _DeletedBy;

        /// <summary>
        /// Key column paired with _User1 (association UserEntity_CaveEntity1).
        /// </summary>
        private System.Nullable<System.Guid> _UpdatedBy;

        private bool _Disproved;

        private bool _DeletedCave;

        /// <summary>
        /// Detail rows whose CaveId equals this Id. The set is created once in the constructor and
        /// is never replaced.
        /// </summary>
        private EntitySet<CaveDetailEntity> _CaveDetailEntities;

        private EntityRef<UserEntity> _User;

        private EntityRef<UserEntity> _User1;

        private EntityRef<UserEntity> _UserEntity;

        private EntityRef<PatientEntity> _PatientEntity;

        /// <summary>
        /// The EntitySet is built with the attach and detach callbacks so that adding a detail to
        /// the set, or removing one from it, always updates that detail's CaveEntity
        /// back-reference.
        /// </summary>
        public CaveEntity()
        {
            this._CaveDetailEntities = new EntitySet<CaveDetailEntity>(new Action<CaveDetailEntity>(this.attach_CaveDetailEntities), new Action<CaveDetailEntity>(this.detach_CaveDetailEntities));
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
            // Until an association is assigned or loaded, the matching raw key property can
            // therefore be set freely.
            this._User = default(EntityRef<UserEntity>);
            this._User1 = default(EntityRef<UserEntity>);
            this._UserEntity = default(EntityRef<UserEntity>);
            this._PatientEntity = default(EntityRef<PatientEntity>);
        }
        
        /// <summary>
        /// This is the primary key. LINQ to SQL uses it to identify the row, so changing it on a
        /// tracked object changes which row the object stands for.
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
                // Guid equality compares by value. Assigning the current Id again returns at once
                // and raises no events, and the same guard pattern appears in every column setter
                // below.
                if ((this._Id != value))
                {
                    // The changing event fires before the field is written, so a listener that
                    // copies the object at this point still sees the old value. LINQ to SQL change
                    // tracking relies on this order.
                    this.SendPropertyChanging();
                    this._Id = value;
                    // The name passed here is the property name, not the field name, so bindings
                    // can match it.
                    this.SendPropertyChanged("Id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid GroupId
        {
            get
            {
                return this._GroupId;
            }
            set
            {
                if ((this._GroupId != value))
                {
                    this.SendPropertyChanging();
                    this._GroupId = value;
                    this.SendPropertyChanged("GroupId");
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
                    // This check comes after the equality test but before any event. Writing the
                    // key that is already held succeeds silently, while writing a different key
                    // after a PatientEntity was loaded or assigned throws without raising
                    // PropertyChanging. Example: after PatientEntity = p, setting PatientId = p.Id
                    // does nothing, but any other Guid throws.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InactiveSubstanceReaction", DbType="Bit NOT NULL")]
        public bool InactiveSubstanceReaction
        {
            get
            {
                return this._InactiveSubstanceReaction;
            }
            set
            {
                if ((this._InactiveSubstanceReaction != value))
                {
                    this.SendPropertyChanging();
                    this._InactiveSubstanceReaction = value;
                    this.SendPropertyChanged("InactiveSubstanceReaction");
                }
            }
        }
        
        /// <summary>
        /// The mapping declares this column non-null and at most 1000 characters. The setter checks
        /// neither, so both limits apply only once the row is written to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                // String != compares characters ordinally, so assigning an equal string held in a
                // different instance raises no events.
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationDate", DbType="DateTime NOT NULL")]
        public System.DateTime RegistrationDate
        {
            get
            {
                return this._RegistrationDate;
            }
            set
            {
                if ((this._RegistrationDate != value))
                {
                    this.SendPropertyChanging();
                    this._RegistrationDate = value;
                    this.SendPropertyChanged("RegistrationDate");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Signature", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        public string Signature
        {
            get
            {
                return this._Signature;
            }
            set
            {
                if ((this._Signature != value))
                {
                    this.SendPropertyChanging();
                    this._Signature = value;
                    this.SendPropertyChanged("Signature");
                }
            }
        }
        
        /// <summary>
        /// IsActive, IsHeadOfCaveChain, InactiveSubstanceReaction and Disproved are NOT NULL bits
        /// and are plain bool values here. They default to false on a new object until they are
        /// assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL")]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if ((this._IsActive != value))
                {
                    this.SendPropertyChanging();
                    this._IsActive = value;
                    this.SendPropertyChanged("IsActive");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHeadOfCaveChain", DbType="Bit NOT NULL")]
        public bool IsHeadOfCaveChain
        {
            get
            {
                return this._IsHeadOfCaveChain;
            }
            set
            {
                if ((this._IsHeadOfCaveChain != value))
                {
                    this.SendPropertyChanging();
                    this._IsHeadOfCaveChain = value;
                    this.SendPropertyChanged("IsHeadOfCaveChain");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(1000) NOT NULL", CanBeNull=false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrandNameId", DbType="NVarChar(100)")]
        public string BrandNameId
        {
            get
            {
                return this._BrandNameId;
            }
            set
            {
                if ((this._BrandNameId != value))
                {
                    this.SendPropertyChanging();
                    this._BrandNameId = value;
                    this.SendPropertyChanged("BrandNameId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveSubstanceId", DbType="NVarChar(100)")]
        public string ActiveSubstanceId
        {
            get
            {
                return this._ActiveSubstanceId;
            }
            set
            {
                if ((this._ActiveSubstanceId != value))
                {
                    this.SendPropertyChanging();
                    this._ActiveSubstanceId = value;
                    this.SendPropertyChanged("ActiveSubstanceId");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATC", DbType="NVarChar(32)")]
        public string ATC
        {
            get
            {
                return this._ATC;
            }
            set
            {
                if ((this._ATC != value))
                {
                    this.SendPropertyChanging();
                    this._ATC = value;
                    this.SendPropertyChanged("ATC");
                }
            }
        }
        
        /// <summary>
        /// Nothing in this class updates this timestamp when other properties change. It moves only
        /// when a caller assigns it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedTimestamp", DbType="DateTime NOT NULL")]
        public System.DateTime UpdatedTimestamp
        {
            get
            {
                return this._UpdatedTimestamp;
            }
            set
            {
                if ((this._UpdatedTimestamp != value))
                {
                    this.SendPropertyChanging();
                    this._UpdatedTimestamp = value;
                    this.SendPropertyChanged("UpdatedTimestamp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reaksjon", DbType="NVarChar(128)")]
        public string Reaksjon
        {
            get
            {
                return this._Reaksjon;
            }
            set
            {
                if ((this._Reaksjon != value))
                {
                    this.SendPropertyChanging();
                    this._Reaksjon = value;
                    this.SendPropertyChanged("Reaksjon");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kilde", DbType="NVarChar(128)")]
        public string Kilde
        {
            get
            {
                return this._Kilde;
            }
            set
            {
                if ((this._Kilde != value))
                {
                    this.SendPropertyChanging();
                    this._Kilde = value;
                    this.SendPropertyChanged("Kilde");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignerOrganization", DbType="NVarChar(100)")]
        public string SignerOrganization
        {
            get
            {
                return this._SignerOrganization;
            }
            set
            {
                if ((this._SignerOrganization != value))
                {
                    this.SendPropertyChanging();
                    this._SignerOrganization = value;
                    this.SendPropertyChanged("SignerOrganization");
                }
            }
        }

        /// <summary>
        /// SignerHprId and SignerRole are limited to 20 characters by the mapping. As with the
        /// other strings, no length check happens here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignerHprId", DbType="NVarChar(20)")]
        public string SignerHprId
        {
            get
            {
                return this._SignerHprId;
            }
            set
            {
                if ((this._SignerHprId != value))
                {
                    this.SendPropertyChanging();
                    this._SignerHprId = value;
                    this.SendPropertyChanged("SignerHprId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignerRole", DbType="NVarChar(20)")]
        public string SignerRole
        {
            get
            {
                return this._SignerRole;
            }
            set
            {
                if ((this._SignerRole != value))
                {
                    this.SendPropertyChanging();
                    this._SignerRole = value;
                    this.SendPropertyChanged("SignerRole");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredBy", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> RegisteredBy
        {
            get
            {
                return this._RegisteredBy;
            }
            set
            {
                // Comparing Nullable<Guid> values treats two nulls as equal and null as different
                // from any value. Clearing an already-null RegisteredBy therefore does nothing.
                if ((this._RegisteredBy != value))
                {
                    // RegisteredBy is guarded by _UserEntity, not _User. Once a UserEntity is
                    // loaded or assigned, this key may change only through the UserEntity
                    // property.
                    if (this._UserEntity.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._RegisteredBy = value;
                    this.SendPropertyChanged("RegisteredBy");
                }
            }
        }

        /// <summary>
        /// Unlike RegisteredBy, DeletedBy and UpdatedBy, this is free text of up to 300 characters
        /// with no association attached.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeactivatedBy", DbType="NVarChar(300)")]
        public string DeactivatedBy
        {
            get
            {
                return this._DeactivatedBy;
            }
            set
            {
                if ((this._DeactivatedBy != value))
                {
                    this.SendPropertyChanging();
                    this._DeactivatedBy = value;
                    this.SendPropertyChanged("DeactivatedBy");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrandName", DbType="NVarChar(1000)")]
        public string BrandName
        {
            get
            {
                return this._BrandName;
            }
            set
            {
                if ((this._BrandName != value))
                {
                    this.SendPropertyChanging();
                    this._BrandName = value;
                    this.SendPropertyChanged("BrandName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrandNameAtc", DbType="NVarChar(32)")]
        public string BrandNameAtc
        {
            get
            {
                return this._BrandNameAtc;
            }
            set
            {
                if ((this._BrandNameAtc != value))
                {
                    this.SendPropertyChanging();
                    this._BrandNameAtc = value;
                    this.SendPropertyChanged("BrandNameAtc");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Seriousness", DbType="NChar(1)")]
        public System.Nullable<char> Seriousness
        {
            get
            {
                return this._Seriousness;
            }
            set
            {
                if ((this._Seriousness != value))
                {
                    this.SendPropertyChanging();
                    this._Seriousness = value;
                    this.SendPropertyChanged("Seriousness");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Likelihood", DbType="NChar(1)")]
        public System.Nullable<char> Likelihood
        {
            get
            {
                return this._Likelihood;
            }
            set
            {
                if ((this._Likelihood != value))
                {
                    this.SendPropertyChanging();
                    this._Likelihood = value;
                    this.SendPropertyChanged("Likelihood");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstDiscoveredCode", DbType="NChar(1)")]
        public System.Nullable<char> FirstDiscoveredCode
        {
            get
            {
                return this._FirstDiscoveredCode;
            }
            set
            {
                if ((this._FirstDiscoveredCode != value))
                {
                    this.SendPropertyChanging();
                    this._FirstDiscoveredCode = value;
                    this.SendPropertyChanged("FirstDiscoveredCode");
                }
            }
        }

        /// <summary>
        /// FirstDiscoveredAge and FirstDiscoveredDate are independent nullable columns. The class
        /// does not derive one from the other or check that they agree.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstDiscoveredAge", DbType="Int")]
        public System.Nullable<int> FirstDiscoveredAge
        {
            get
            {
                return this._FirstDiscoveredAge;
            }
            set
            {
                if ((this._FirstDiscoveredAge != value))
                {
                    this.SendPropertyChanging();
                    this._FirstDiscoveredAge = value;
                    this.SendPropertyChanged("FirstDiscoveredAge");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstDiscoveredDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> FirstDiscoveredDate
        {
            get
            {
                return this._FirstDiscoveredDate;
            }
            set
            {
                if ((this._FirstDiscoveredDate != value))
                {
                    this.SendPropertyChanging();
                    this._FirstDiscoveredDate = value;
                    this.SendPropertyChanged("FirstDiscoveredDate");
                }
            }
        }

        /// <summary>
        /// IsDiscarded and IsDeleted are nullable bits, so each has three states: null, false and
        /// true. Callers testing them must decide how to treat null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDiscarded", DbType="Bit")]
        public System.Nullable<bool> IsDiscarded
        {
            get
            {
                return this._IsDiscarded;
            }
            set
            {
                if ((this._IsDiscarded != value))
                {
                    this.SendPropertyChanging();
                    this._IsDiscarded = value;
                    this.SendPropertyChanged("IsDiscarded");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeleted", DbType="Bit")]
        public System.Nullable<bool> IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {
                if ((this._IsDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._IsDeleted = value;
                    this.SendPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// A nullable text column that sits next to the non-null Disproved flag. The class does not
        /// link the two, so either can be set without the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisprovedComment", DbType="NVarChar(1000)")]
        public string DisprovedComment
        {
            get
            {
                return this._DisprovedComment;
            }
            set
            {
                if ((this._DisprovedComment != value))
                {
                    this.SendPropertyChanging();
                    this._DisprovedComment = value;
                    this.SendPropertyChanged("DisprovedComment");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedForReason", DbType="NChar(1)")]
        public System.Nullable<char> DeletedForReason
        {
            get
            {
                return this._DeletedForReason;
            }
            set
            {
                if ((this._DeletedForReason != value))
                {
                    this.SendPropertyChanging();
                    this._DeletedForReason = value;
                    this.SendPropertyChanged("DeletedForReason");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedBy", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> DeletedBy
        {
            get
            {
                return this._DeletedBy;
            }
            set
            {
                if ((this._DeletedBy != value))
                {
                    // DeletedBy is guarded by _User, matching the User association's ThisKey.
                    if (this._User.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._DeletedBy = value;
                    this.SendPropertyChanged("DeletedBy");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdatedBy", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> UpdatedBy
        {
            get
            {
                return this._UpdatedBy;
            }
            set
            {
                if ((this._UpdatedBy != value))
                {
                    // UpdatedBy is guarded by _User1, matching the User1 association's ThisKey.
                    if (this._User1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._UpdatedBy = value;
                    this.SendPropertyChanged("UpdatedBy");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Disproved", DbType="Bit NOT NULL")]
        public bool Disproved
        {
            get
            {
                return this._Disproved;
            }
            set
            {
                if ((this._Disproved != value))
                {
                    this.SendPropertyChanging();
                    this._Disproved = value;
                    this.SendPropertyChanged("Disproved");
                }
            }
        }

        /// <summary>
        /// Set on a deleted entry whose deletion the patient's M25.1 need not carry again
        /// (PatientRepository.ConvertToCaveInfo leaves such entries out on request).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedCave", DbType="Bit NOT NULL")]
        public bool DeletedCave
        {
            get
            {
                return this._DeletedCave;
            }
            set
            {
                if ((this._DeletedCave != value))
                {
                    this.SendPropertyChanging();
                    this._DeletedCave = value;
                    this.SendPropertyChanged("DeletedCave");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CaveEntity_CaveDetailEntity", Storage="_CaveDetailEntities", ThisKey="Id", OtherKey="CaveId")]
        public EntitySet<CaveDetailEntity> CaveDetailEntities
        {
            get
            {
                return this._CaveDetailEntities;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping in the
                // given instance. Items that leave the set go through detach_CaveDetailEntities
                // and items that join go through attach_CaveDetailEntities.
                this._CaveDetailEntities.Assign(value);
            }
        }
        
        /// <summary>
        /// The user held here is the one whose Id is stored in DeletedBy, and this object is listed
        /// in that user's CaveEntities collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_CaveEntity", Storage="_User", ThisKey="DeletedBy", OtherKey="Id", IsForeignKey=true)]
        public UserEntity User
        {
            get
            {
                return this._User.Entity;
            }
            set
            {
                UserEntity previousValue = this._User.Entity;
                // The body also runs when the reference was never loaded or assigned, even if the
                // value is unchanged. Assigning null to a fresh object therefore still marks the
                // reference as assigned and writes null into DeletedBy.
                if (((previousValue != value) 
                            || (this._User.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the object is removed from the previous
                        // user's collection. If that removal leads back into this setter with
                        // null, the check at the top then finds nothing left to change.
                        this._User.Entity = null;
                        previousValue.CaveEntities.Remove(this);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        value.CaveEntities.Add(this);
                        // The key field is written directly rather than through DeletedBy. That
                        // setter would throw now that _User holds a value, and only a "User"
                        // changed event is raised, not a "DeletedBy" one.
                        this._DeletedBy = value.Id;
                    }
                    else
                    {
                        // Detaching the user also clears the stored key, so DeletedBy becomes
                        // null.
                        this._DeletedBy = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// The user held here is the one whose Id is stored in UpdatedBy, and this object is listed
        /// in that user's CaveEntities1 collection. The steps follow those of the User setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_CaveEntity1", Storage="_User1", ThisKey="UpdatedBy", OtherKey="Id", IsForeignKey=true)]
        public UserEntity User1
        {
            get
            {
                return this._User1.Entity;
            }
            set
            {
                UserEntity previousValue = this._User1.Entity;
                if (((previousValue != value) 
                            || (this._User1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._User1.Entity = null;
                        previousValue.CaveEntities1.Remove(this);
                    }
                    this._User1.Entity = value;
                    if ((value != null))
                    {
                        value.CaveEntities1.Add(this);
                        // Direct write keeps UpdatedBy equal to the assigned user's Id without
                        // going through the guarded UpdatedBy setter.
                        this._UpdatedBy = value.Id;
                    }
                    else
                    {
                        this._UpdatedBy = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("User1");
                }
            }
        }
        
        /// <summary>
        /// The user held here is the one whose Id is stored in RegisteredBy, and this object is
        /// listed in that user's CaveEntities2 collection. Despite its name, this property is tied
        /// to RegisteredBy.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserEntity_CaveEntity2", Storage="_UserEntity", ThisKey="RegisteredBy", OtherKey="Id", IsForeignKey=true)]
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
                        previousValue.CaveEntities2.Remove(this);
                    }
                    this._UserEntity.Entity = value;
                    if ((value != null))
                    {
                        value.CaveEntities2.Add(this);
                        // Direct write keeps RegisteredBy equal to the assigned user's Id without
                        // going through the guarded RegisteredBy setter.
                        this._RegisteredBy = value.Id;
                    }
                    else
                    {
                        this._RegisteredBy = default(Nullable<System.Guid>);
                    }
                    this.SendPropertyChanged("UserEntity");
                }
            }
        }
        
        /// <summary>
        /// Links this row to its patient through PatientId and keeps this object in that patient's
        /// CaveEntities collection.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="PatientEntity_CaveEntity", Storage="_PatientEntity", ThisKey="PatientId", OtherKey="Id", IsForeignKey=true)]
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
                        previousValue.CaveEntities.Remove(this);
                    }
                    this._PatientEntity.Entity = value;
                    if ((value != null))
                    {
                        value.CaveEntities.Add(this);
                        this._PatientId = value.Id;
                    }
                    else
                    {
                        // PatientId is a non-nullable Guid, so detaching the patient sets it to
                        // the default Guid value rather than null.
                        this._PatientId = default(System.Guid);
                    }
                    this.SendPropertyChanged("PatientEntity");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// When no handler is attached, nothing is raised. The method is virtual, so a subclass can
        /// change how notifications are sent for every setter at once.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, each call builds new event arguments carrying the property
        /// name given by the caller.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// EntitySet invokes this callback when a detail is added. Raising PropertyChanging on this
        /// cave first lets listeners see it as modified, and then the detail's back-reference is
        /// pointed here.
        /// </summary>
        private void attach_CaveDetailEntities(CaveDetailEntity entity)
        {
            this.SendPropertyChanging();
            entity.CaveEntity = this;
        }
        
        /// <summary>
        /// EntitySet invokes this callback when a detail is removed. Setting the detail's
        /// CaveEntity to null leaves it with no parent on this side.
        /// </summary>
        private void detach_CaveDetailEntities(CaveDetailEntity entity)
        {
            this.SendPropertyChanging();
            entity.CaveEntity = null;
        }
    }
}
