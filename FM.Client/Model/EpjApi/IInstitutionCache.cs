namespace FM.Client.Model.EpjApi
{
    using FM.Common.DataModel;

    /// <summary>
    /// Read-only lookup contract over cached Institution objects; it declares no way to add or
    /// remove entries.
    /// </summary>
    public interface IInstitutionCache
    {
        #region Properties

        int Count { get; }

        #endregion

        #region Public Methods

        Institution GetFirstInstitution();

        /// <summary>
        /// Keyed by rshId, whereas GetInstitutionByHerId below keys by herId.
        /// </summary>
        Institution GetInstitution(string rshId);

        Institution GetInstitutionByHerId(string herId);

        #endregion
    }
}
