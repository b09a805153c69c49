/*
 * Logs a named event's timestamp, or its XML marked as input or not.
 */
namespace FM.Client.Model.EpjApi
{
    public interface IEpjApiDebugLogger
    {
        void LogTimestamp(string eventName);
        void LogXml(string eventName, string xml, bool isInput);
    }
}
