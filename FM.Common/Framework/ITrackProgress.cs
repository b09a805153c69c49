/*
 * Reports progress either as text messages or as percentages; percentage updates have their own
 * Begin and End methods.
 */
namespace FM.Common.Framework
{
    public interface ITrackProgress
    {
        void Track(string message);
        void BeginPercentageTracking();
        void Track(double percentage);
        void EndPercentageTracking();

        void Log(string message);
    }
}
