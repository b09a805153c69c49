/*
 * Extends ICave with an AtcCode string.
 */
namespace FM.Core.Repositories
{
    public interface IAtcCave : ICave
    {
        string AtcCode { get; }
    }
}
