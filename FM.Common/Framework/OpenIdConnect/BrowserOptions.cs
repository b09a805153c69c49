namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>What an IBrowser is asked to open for a sign-in.</summary>
    public class BrowserOptions
    {
        public string StartUrl { get; set; }
    }
}
