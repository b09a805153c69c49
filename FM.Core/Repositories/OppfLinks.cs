/*
 * Holds an enum of message log outcomes and static classes of string constants grouped by the Oppf
 * type they name. The constants are const, so each calling assembly copies their values when it is
 * built, and changing a value here needs those assemblies rebuilt.
 */
namespace FM.Core.Repositories
{
    /// <summary>
    /// None is first and so has value 0, which is also the default of an unset field. Inserting a
    /// member shifts every later value, which matters if the numbers are stored.
    /// </summary>
    public enum MessageLogFlag
    {
        None,
        PositiveAppRec,
        PositiveAppRecWithWarning,
        NegativeAppRec,
        SoapFailure,
        Timeout,
        XmlNotValid,
        OtherError,
        RetryLimitReached
    }

    public static class OppfDiagnoseLinks
    {
        public const string RefLegemiddelVirkestoff = "RefLegemiddelVirkestoff";
        public const string RefLegemiddelMerkevare = "RefLegemiddelMerkevare";
    }

    public static class OppfHandelsvareLinks
    {
        public const string ProductId = "ProductId";
    }

    public static class OppfKodeverkLinks
    {
        public const string InfoId = "InfoId";
    }

    public static class OppfLegemiddelMerkevareLinks
    {
        public const string Id = "Id";
        public const string RefVirkestoff = "RefVirkestoff";
        public const string SortertVirkestoffMedStyrkeId = "SortertVirkestoffMedStyrkeId";
        public const string SortertVirkestoffMedStyrkeList = "SortertVirkestoffMedStyrkeList";
        public const string Atc = "Atc";
    }

    public static class OppfLegemiddelVirkestoffLinks
    {
        public const string Id = "Id";
        public const string SortertVirkestoffMedStyrke = "SortertVirkestoffMedStyrke";
    }

    public static class OppfLegemiddelpakningLinks
    {
        public const string ProductId = "ProductId";
        public const string RefLegemiddelMerkevare = "RefLegemiddelMerkevare";
    }

    public static class OppfRefusjonLinks
    {
        /// <summary>
        /// The constant names differ from their values: GroupId holds "Id" and GruppeNr holds
        /// "GroupNr".
        /// </summary>
        public const string GroupId = "Id";
        public const string GruppeNr = "GroupNr";
        public const string Hjemmel = "Hjemmel";
    }

    public static class OppfVarselSlvLinks
    {
        public const string LegemiddelMerkevareId = "LegemiddelMerkevareId";
        public const string LegemiddelVirkestoffId = "LegemiddelVirkestoffId";
        public const string LegemiddelpakningId = "LegemiddelpakningId";
        /// <summary>
        /// Unlike its neighbours, this value contains a space and parentheses, and any match
        /// against it must include them exactly.
        /// </summary>
        public const string ProductId = "varenummer (Nr)";
        public const string RefGruppeId = "RefusjonsgruppeId";
    }

    public static class OppfVilkarLinks
    {
        public const string Id = "Id";
    }
}
