/*
 * Adds three child collections to the treatment entity, which LINQ to SQL fills by matching the
 * treatment's Id against a key column on the child. Cave-handled rows match on TreatmentId;
 * double-medication rows match on Treatment1Id or Treatment2Id, so one treatment can sit on either
 * side of such a row. Each collection is built on first read and wired with callbacks that point
 * an added or removed child back at this treatment.
 */
namespace FM.Core.Repositories.Impl
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The treatment's side of the associations CaveHandledEntity and DoubleMedicationsHandledEntity
    /// declare towards it (a double medication names two treatments).
    /// </summary>
    public partial class TreatmentEntity
    {
        private EntitySet<CaveHandledEntity> _CaveHandledEntities;

        private EntitySet<DoubleMedicationsHandledEntity> _DoubleMedicationsHandleds;

        private EntitySet<DoubleMedicationsHandledEntity> _DoubleMedicationsHandledEntities;

        [Association(Name = "TreatmentEntity_CaveHandledEntity", Storage = "_CaveHandledEntities", ThisKey = "Id", OtherKey = "TreatmentId")]
        public EntitySet<CaveHandledEntity> CaveHandledEntities
        {
            // Created on first access through ??. The attach callback raises the treatment's
            // changing notice and sets the child's TreatmentEntity to this; the detach callback
            // sets it to null.
            get { return this._CaveHandledEntities ?? (this._CaveHandledEntities = new EntitySet<CaveHandledEntity>(entity => { this.SendPropertyChanging(); entity.TreatmentEntity = this; }, entity => { this.SendPropertyChanging(); entity.TreatmentEntity = null; })); }
            // Goes through the getter so the set exists first. Assign then replaces its contents
            // rather than the instance, keeping the callbacks wired.
            set { this.CaveHandledEntities.Assign(value); }
        }

        [Association(Name = "TreatmentEntity_DoubleMedicationsHandledEntity", Storage = "_DoubleMedicationsHandleds", ThisKey = "Id", OtherKey = "Treatment1Id")]
        public EntitySet<DoubleMedicationsHandledEntity> DoubleMedicationsHandleds
        {
            get { return this._DoubleMedicationsHandleds ?? (this._DoubleMedicationsHandleds = new EntitySet<DoubleMedicationsHandledEntity>(entity => { this.SendPropertyChanging(); entity.TreatmentEntity = this; }, entity => { this.SendPropertyChanging(); entity.TreatmentEntity = null; })); }
            set { this.DoubleMedicationsHandleds.Assign(value); }
        }

        [Association(Name = "TreatmentEntity_DoubleMedicationsHandledEntity1", Storage = "_DoubleMedicationsHandledEntities", ThisKey = "Id", OtherKey = "Treatment2Id")]
        public EntitySet<DoubleMedicationsHandledEntity> DoubleMedicationsHandledEntities
        {
            // Rows that name this treatment in Treatment2Id link back through TreatmentEntity1,
            // not TreatmentEntity, so the two double-medication sets keep their sides apart.
            get { return this._DoubleMedicationsHandledEntities ?? (this._DoubleMedicationsHandledEntities = new EntitySet<DoubleMedicationsHandledEntity>(entity => { this.SendPropertyChanging(); entity.TreatmentEntity1 = this; }, entity => { this.SendPropertyChanging(); entity.TreatmentEntity1 = null; })); }
            set { this.DoubleMedicationsHandledEntities.Assign(value); }
        }
    }
}
