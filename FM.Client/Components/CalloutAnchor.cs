/*
 * Two position values, each covering either axis: top-or-left, bottom-or-right.
 */
namespace FM.Client.Components
{
    public enum CalloutAnchor
    {
        TopOrLeft,
        BottomOrRight
    }
}
