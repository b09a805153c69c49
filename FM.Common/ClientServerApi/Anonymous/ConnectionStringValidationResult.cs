using System;

namespace FM.Common.ClientServerApi.Anonymous
{
    /// <summary>
    /// Marked Serializable only, not a data contract, so it crosses the wire by its underlying
    /// integer value.
    /// </summary>
    [Serializable]
    public enum ConnectionStringValidationResult
    {
        /// <summary>
        ///     Customer configuration has not been applied to the database, but the database is ready to receive these and become a proper EResept-database.
        ///     It is an EMPTY database of sufficient size that can be used as the foundation of a full-fledged customer database.
        /// </summary>
        OkConnectionToANewDatabase,


        /// <summary>
        /// Members from here on take implicit values in declaration order, so inserting or
        /// reordering shifts every later value.
        /// </summary>
        OkConnectingToAnExistingStagingModeDatabase,


        OkConnectingToAnExistingProductionModeDatabase,


        NoConnectionStringToValidate,


        InvalidFormat,


        CannotConnectToDatabaseServer,


        InitialCatalogNotDefined,


        InsufficientRightsOnDbServerToCreateDatabase,


        InsufficientRightsOnDbServerToQuerySystemTables,


        DatabaseIsForSomeOtherSystem,
        Database_Exists_Is_PrescriptionServerDatabase,
        Database_Exists_Is_PrescriptionServerDatabase_InProductionMode,
        Ok_Database_Not_Exists,
        ConnectionStringNotValid_EmptyString,
        ConnectionStringNotValid_ConnectionStringFormatInvalid,
        ConnectionStringNotValid_DatabaseServerConnectionFailed,
        ConnectionStringNotValid_InitialCatalogNotDefined,
        ConnectionStringNotValid_InsufficientRightsOnDatabaseServerToCreateDatabase,
        ConnectionStringNotValid_InsufficientRightsOnDatabaseServerToQuerySystemTables,
        ConnectionStringNotValid_Db_Not_PrescriptionServerDatabase,
        Empty,
        Malformed,
        NameEmpty,
        OK,
        PermissionsError,
        NoUserPermissions,
        UnsupportedStatusFound,
        RunningSchemaFound,
        StagingSchemaFound,
        ConnectionProblem
    }
}
