namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>What an IBrowser brings back: the response on success, the error text otherwise.</summary>
    public class BrowserResult
    {
        public BrowserResultType ResultType { get; set; }

        public string Response { get; set; }

        public string Error { get; set; }
    }
}
