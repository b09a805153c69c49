/*
 * Button positions: Single, the eight compass points around a center, and Center.
 */
namespace FM.Client.Components
{
    public enum ToolbarButtonLayout
    {
        Single,
        Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft,
        Center
    }
}
