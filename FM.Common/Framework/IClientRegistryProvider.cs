/*
 * Exposes client settings as read-only properties, except the server white list and black list,
 * which can be replaced; also updates the title bar text.
 */
namespace FM.Common.Framework
{
    public interface IClientRegistryProvider
    {
        string[] ServerAddresses { get; }
        string[] ServerWhiteList { get; set; }
        string[] ServerBlackList { get; set; }
        bool EnableClientLogging { get; }
        bool IsInTranslateMode { get; }
        void UpdateTitleBarText(string titleBarText);
    }
}
