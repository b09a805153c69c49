/*
 * Gives a preparation the set of allowed-unit rows whose PreparationId equals its Id. Each child's
 * PreparationEntity reference is kept in step as rows enter or leave the set.
 */
namespace FM.Core.Repositories.Impl
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The preparation's side of the association PreparationAllowedUnitEntity declares towards it.
    /// </summary>
    public partial class PreparationEntity
    {
        private EntitySet<PreparationAllowedUnitEntity> _PreparationAllowedUnitEntities;

        [Association(Name = "PreparationEntity_PreparationAllowedUnitEntity", Storage = "_PreparationAllowedUnitEntities", ThisKey = "Id", OtherKey = "PreparationId")]
        public EntitySet<PreparationAllowedUnitEntity> PreparationAllowedUnitEntities
        {
            // The set is built on first read. Adding a child raises this preparation's changing
            // notice and points the child here, and removing a child sets its reference to null.
            get { return this._PreparationAllowedUnitEntities ?? (this._PreparationAllowedUnitEntities = new EntitySet<PreparationAllowedUnitEntity>(entity => { this.SendPropertyChanging(); entity.PreparationEntity = this; }, entity => { this.SendPropertyChanging(); entity.PreparationEntity = null; })); }
            set { this.PreparationAllowedUnitEntities.Assign(value); }
        }
    }
}
