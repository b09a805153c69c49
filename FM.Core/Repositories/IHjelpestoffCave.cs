/*
 * Extends ICave with a LegemiddelMerkevareId string.
 */
namespace FM.Core.Repositories
{
    public interface IHjelpestoffCave : ICave
    {
        string LegemiddelMerkevareId { get; }
    }
}
