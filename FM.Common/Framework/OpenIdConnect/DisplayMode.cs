/*
 * Two display modes, with Visible as the zero value and so the default.
 */
namespace FM.Common.Framework.OpenIdConnect
{
    public enum DisplayMode
    {
        Visible,
        Hidden
    }
}
