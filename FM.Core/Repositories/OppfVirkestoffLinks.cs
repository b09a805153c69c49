/*
 * Three string constants, each equal to its own member name.
 */
namespace FM.Core.Repositories
{
    public static class OppfVirkestoffLinks
    {
        public const string Id = "Id";
        public const string VirkestoffMedStyrke = "VirkestoffMedStyrke";
        public const string VirkestoffId = "VirkestoffId";
    }
}
