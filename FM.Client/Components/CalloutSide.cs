/*
 * Four side values for a callout: left, top, right, bottom.
 */
namespace FM.Client.Components
{
    public enum CalloutSide
    {
        Left,
        Top,
        Right,
        Bottom
    }

}
