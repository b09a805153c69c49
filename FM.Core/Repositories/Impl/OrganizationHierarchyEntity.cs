/*
 * Holds one dbo.OrganizationHierarchy row as a LINQ to SQL entity: scalar columns with change
 * notification, plus five one-to-many collections joined on this row's Id. The constructor gives
 * each EntitySet an attach and a detach callback. When a child is added to or removed from a set,
 * the callback raises PropertyChanging on this node and then sets or clears the child's
 * OrganizationHierarchyEntity reference. Parent and RootId are plain nullable Guid columns with no
 * navigation property, so setting them changes only the stored key.
 */
namespace FM.Core.Repositories.Impl
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Maps the rows of dbo.OrganizationHierarchy. Written from the repositories' use of it and from the
    /// associations the other entity classes declare towards it.
    /// </summary>
    [Table(Name = "dbo.OrganizationHierarchy")]
    public partial class OrganizationHierarchyEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every node and reused for each PropertyChanging raise, so notifying before a
        /// write allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private Guid _Id;
        /// <summary>
        /// Bare nullable keys with no EntityRef behind them, so no loaded reference can block a
        /// change to them and nothing keeps a parent object in step.
        /// </summary>
        private Guid? _Parent;
        private Guid? _RootId;
        private string _Name;
        private string _Type;
        private char? _NodeType;
        private string _ReshId;
        private DateTime? _Deleted;
        /// <summary>
        /// Each EntitySet is created once in the constructor and never replaced. The public setters
        /// copy into it with Assign, so the callbacks passed at construction stay in force.
        /// </summary>
        private EntitySet<FreeTextMedicationEntity> _FreeTextMedicationEntities;
        private EntitySet<HelseIdClientEntity> _HelseIdClientEntities;
        private EntitySet<PreparationEntity> _PreparationEntities;
        private EntitySet<PrescriptionProtocolEntity> _PrescriptionProtocolEntities;
        private EntitySet<PrescriptionTemplateEntity> _PrescriptionTemplateEntities;

        /// <summary>
        /// The constructor only wires the five collections; every scalar field keeps its type's
        /// default until set.
        /// </summary>
        public OrganizationHierarchyEntity()
        {
            // Passing the attach and detach methods here is what makes Add and Remove on a
            // collection update the child's back reference as well.
            this._FreeTextMedicationEntities = new EntitySet<FreeTextMedicationEntity>(this.attach_FreeTextMedicationEntities, this.detach_FreeTextMedicationEntities);
            this._HelseIdClientEntities = new EntitySet<HelseIdClientEntity>(this.attach_HelseIdClientEntities, this.detach_HelseIdClientEntities);
            this._PreparationEntities = new EntitySet<PreparationEntity>(this.attach_PreparationEntities, this.detach_PreparationEntities);
            this._PrescriptionProtocolEntities = new EntitySet<PrescriptionProtocolEntity>(this.attach_PrescriptionProtocolEntities, this.detach_PrescriptionProtocolEntities);
            this._PrescriptionTemplateEntities = new EntitySet<PrescriptionTemplateEntity>(this.attach_PrescriptionTemplateEntities, this.detach_PrescriptionTemplateEntities);
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Primary key and the ThisKey of all five associations below, so children match this node
        /// when their key column equals this Id. LINQ to SQL rejects a change to the identity
        /// member of an attached entity, so set it before insert or attach.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid Id
        {
            get { return this._Id; }
            set
            {
                // Re-assigning the stored value raises neither event and leaves the row unchanged.
                // The same guard is in every scalar setter of this class.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Nullable, so a node may have no parent. Lifted != treats two nulls as equal, so
        /// assigning null over null raises nothing.
        /// </summary>
        [Column(Storage = "_Parent", DbType = "UniqueIdentifier")]
        public Guid? Parent
        {
            get { return this._Parent; }
            set
            {
                if (this._Parent != value)
                {
                    this.SendPropertyChanging();
                    this._Parent = value;
                    this.SendPropertyChanged("Parent");
                }
            }
        }

        [Column(Storage = "_RootId", DbType = "UniqueIdentifier")]
        public Guid? RootId
        {
            get { return this._RootId; }
            set
            {
                if (this._RootId != value)
                {
                    this.SendPropertyChanging();
                    this._RootId = value;
                    this.SendPropertyChanged("RootId");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(MAX)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_Type", DbType = "NVarChar(MAX)")]
        public string Type
        {
            get { return this._Type; }
            set
            {
                if (this._Type != value)
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// NChar(1) maps to a nullable char: one character or null.
        /// </summary>
        [Column(Storage = "_NodeType", DbType = "NChar(1)")]
        public char? NodeType
        {
            get { return this._NodeType; }
            set
            {
                if (this._NodeType != value)
                {
                    this.SendPropertyChanging();
                    this._NodeType = value;
                    this.SendPropertyChanged("NodeType");
                }
            }
        }

        [Column(Storage = "_ReshId", DbType = "NVarChar(MAX)")]
        public string ReshId
        {
            get { return this._ReshId; }
            set
            {
                if (this._ReshId != value)
                {
                    this.SendPropertyChanging();
                    this._ReshId = value;
                    this.SendPropertyChanged("ReshId");
                }
            }
        }

        /// <summary>
        /// Nullable datetime column; null when no time is stored.
        /// </summary>
        [Column(Storage = "_Deleted", DbType = "DateTime")]
        public DateTime? Deleted
        {
            get { return this._Deleted; }
            set
            {
                if (this._Deleted != value)
                {
                    this.SendPropertyChanging();
                    this._Deleted = value;
                    this.SendPropertyChanged("Deleted");
                }
            }
        }

        /// <summary>
        /// FreeTextMedicationEntity rows whose OrganizationId equals this Id. On a tracked node the
        /// set can be filled by deferred loading on first access.
        /// </summary>
        [Association(Name = "OrganizationHierarchyEntity_FreeTextMedicationEntity", Storage = "_FreeTextMedicationEntities", ThisKey = "Id", OtherKey = "OrganizationId")]
        public EntitySet<FreeTextMedicationEntity> FreeTextMedicationEntities
        {
            get { return this._FreeTextMedicationEntities; }
            // Assign replaces the set's contents in place. It runs the detach callback for
            // children dropped and the attach callback for children added, rather than swapping in
            // the given collection.
            set { this._FreeTextMedicationEntities.Assign(value); }
        }

        /// <summary>
        /// Same one-to-many shape, joined on the child's OrganizationHierarcyId column.
        /// </summary>
        [Association(Name = "OrganizationHierarchyEntity_HelseIdClientEntity", Storage = "_HelseIdClientEntities", ThisKey = "Id", OtherKey = "OrganizationHierarcyId")]
        public EntitySet<HelseIdClientEntity> HelseIdClientEntities
        {
            get { return this._HelseIdClientEntities; }
            set { this._HelseIdClientEntities.Assign(value); }
        }

        /// <summary>
        /// PreparationEntities, PrescriptionProtocolEntities and PrescriptionTemplateEntities below
        /// all join the child's OrganizationId to this Id, exactly like FreeTextMedicationEntities.
        /// </summary>
        [Association(Name = "OrganizationHierarchyEntity_PreparationEntity", Storage = "_PreparationEntities", ThisKey = "Id", OtherKey = "OrganizationId")]
        public EntitySet<PreparationEntity> PreparationEntities
        {
            get { return this._PreparationEntities; }
            set { this._PreparationEntities.Assign(value); }
        }

        [Association(Name = "OrganizationHierarchyEntity_PrescriptionProtocolEntity", Storage = "_PrescriptionProtocolEntities", ThisKey = "Id", OtherKey = "OrganizationId")]
        public EntitySet<PrescriptionProtocolEntity> PrescriptionProtocolEntities
        {
            get { return this._PrescriptionProtocolEntities; }
            set { this._PrescriptionProtocolEntities.Assign(value); }
        }

        [Association(Name = "OrganizationHierarchyEntity_PrescriptionTemplateEntity", Storage = "_PrescriptionTemplateEntities", ThisKey = "Id", OtherKey = "OrganizationId")]
        public EntitySet<PrescriptionTemplateEntity> PrescriptionTemplateEntities
        {
            get { return this._PrescriptionTemplateEntities; }
            set { this._PrescriptionTemplateEntities.Assign(value); }
        }

        /// <summary>
        /// Runs when a child is added to FreeTextMedicationEntities. PropertyChanging is raised on
        /// this node first so a subscribed tracker records it, and then the child's reference is
        /// pointed here, which ties the child to this node.
        /// </summary>
        private void attach_FreeTextMedicationEntities(FreeTextMedicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = this;
        }

        /// <summary>
        /// Runs when a child leaves the set. It is the mirror of the attach step, clearing the
        /// child's reference so the child no longer points at this node.
        /// </summary>
        private void detach_FreeTextMedicationEntities(FreeTextMedicationEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = null;
        }

        /// <summary>
        /// The remaining four attach and detach pairs repeat the same two steps for their own child
        /// types, each wired to its set in the constructor.
        /// </summary>
        private void attach_HelseIdClientEntities(HelseIdClientEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = this;
        }

        private void detach_HelseIdClientEntities(HelseIdClientEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = null;
        }

        private void attach_PreparationEntities(PreparationEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = this;
        }

        private void detach_PreparationEntities(PreparationEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = null;
        }

        private void attach_PrescriptionProtocolEntities(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = this;
        }

        private void detach_PrescriptionProtocolEntities(PrescriptionProtocolEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = null;
        }

        private void attach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = this;
        }

        private void detach_PrescriptionTemplateEntities(PrescriptionTemplateEntity entity)
        {
            this.SendPropertyChanging();
            entity.OrganizationHierarchyEntity = null;
        }

        /// <summary>
        /// Called by every setter and every collection callback. The null-conditional invoke makes
        /// it a no-op when nothing has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            this.PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// For scalar setters the name passed is the property's own name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
