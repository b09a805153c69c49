using FM.Common.Framework.Logging;

namespace FM.Core.Framework.Monitoring
{
    /// <summary>
    /// Updates message performance counters for each message type and state.
    /// </summary>
    public interface IPerformanceCounterManager
    {
        /// <summary>
        /// Counts up for one message type in one state.
        /// </summary>
        void Increment(string counterType, MessageLogState state);
        void Decrement(string counterType, MessageLogState state);

        /// <summary>
        /// Subsequently to new deployments, we need to support the scenario with "first delivered message of type X".
        /// We therefore should override the default of 0 with a shared value from the database
        /// </summary>
        /// <param name="counterType">Name of the Performance Counter</param>
        /// <param name="value">The new consistent value to use</param>
        void InitializeCounter(string counterType, MessageLogState state, long value);
    }
}
