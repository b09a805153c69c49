/*
 * Adds the DefaultPrescriptionType column to OrganizationHierarchyEntity, using that class's
 * SendPropertyChanging and SendPropertyChanged so a change is tracked like any other column.
 */
namespace FM.Core.Repositories.Impl
{
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The prescription type a node's prescribers start from (OrganizationHierarchyRepository.GetDefaultPrescriptionType).
    /// </summary>
    public partial class OrganizationHierarchyEntity
    {
        private string _DefaultPrescriptionType;

        /// <summary>
        /// Holds at most 10 characters or null; the setter does not check the length.
        /// </summary>
        [Column(Storage = "_DefaultPrescriptionType", DbType = "NVarChar(10)")]
        public string DefaultPrescriptionType
        {
            get { return this._DefaultPrescriptionType; }
            set
            {
                if (this._DefaultPrescriptionType != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultPrescriptionType = value;
                    this.SendPropertyChanged("DefaultPrescriptionType");
                }
            }
        }
    }
}
