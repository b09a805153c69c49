/*
 * Outcomes a browser invocation can report, with Success as the zero value.
 */
namespace FM.Common.Framework.OpenIdConnect
{
    public enum BrowserResultType
    {
        Success,
        HttpError,
        UserCancel,
        Timeout,
        UnknownError
    }
}
