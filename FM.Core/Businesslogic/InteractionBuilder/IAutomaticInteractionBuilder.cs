/*
 * Reports whether an interaction rebuild is needed and rebuilds only then.
 */
namespace FM.Core.Businesslogic.InteractionBuilder
{
    public interface IAutomaticInteractionBuilder
    {
        bool IsRebuildNeeded { get; }

        bool RebuildIfNeeded();
    }
}
