/*
 * Owns the performance counters that report how many messages sit in each state for each service
 * or message direction. A static table lists every counter type with its states, and
 * GetCounterName turns a pair into the counter name shared by the installer and this class. An
 * instance opens one writable counter per pair, reset to zero, but only if the category already
 * exists; otherwise it holds none and every update is a silent no-op. Update methods swallow all
 * exceptions, so counter failures never reach message handling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using FM.Common.Framework.Logging;

namespace FM.Core.Framework.Monitoring
{
    public class PerformanceCounterManager : IPerformanceCounterManager
    {
        public const string CategoryName = "eResept Prescription Module";
        public const string CategoryHelp = "eResept Prescription Module Server. Number of messages in different states for each service";
        private const string IncomingAsync = "Received async";
        private const string OutgoingAsync = "Sent async";

        public static string GetCounterName(string type, MessageLogState state)
        {
            return string.Format("{0} {1}", ConvertCounterType(type), Enum.GetName(typeof(MessageLogState), state));
        }
        /// <summary>
        /// Maps the interaction types ToOtherParty and FromOtherParty onto the direction labels
        /// used in counter names; any other string passes through unchanged, so service names serve
        /// as counter types directly.
        /// </summary>
        private static string ConvertCounterType(string type)
        {
            switch (type)
            {
                case "ToOtherParty":
                    type = OutgoingAsync;
                    break;
                case "FromOtherParty":
                    type = IncomingAsync;
                    break;
            }
            return type;
        }

        /// <summary>
        /// State lists differ per type, e.g. only the incoming direction has Duplicate and only the
        /// outgoing direction has Sent; a pair missing here has no counter.
        /// </summary>
        private static readonly IEnumerable<CounterTypeAndStates> AllCounters = new List<CounterTypeAndStates>
        {
            new CounterTypeAndStates(IncomingAsync, new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Duplicate, MessageLogState.Error, MessageLogState.Done}),
            new CounterTypeAndStates(OutgoingAsync, new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Error, MessageLogState.Sent, MessageLogState.Done, MessageLogState.Nack}),
            new CounterTypeAndStates("Address Register", new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Error, MessageLogState.Nack, MessageLogState.Done}),
            new CounterTypeAndStates("Helsepersonellregisteret", new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Error, MessageLogState.Nack, MessageLogState.Done}),
            new CounterTypeAndStates("FEST", new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Error, MessageLogState.Nack, MessageLogState.Done}),
            new CounterTypeAndStates("Reseptformidleren", new List<MessageLogState>{MessageLogState.Pending, MessageLogState.Error, MessageLogState.Warning, MessageLogState.Nack, MessageLogState.Done}),
        };

        public static IEnumerable<CounterTypeAndStates> GetAllCounters()
        {
            return AllCounters;
        }

        /// <summary>
        /// Keyed by the converted type, so "ToOtherParty" and "Sent async" reach the same counter.
        /// </summary>
        private readonly Dictionary<KeyValuePair<string, MessageLogState>, PerformanceCounter> counters = new Dictionary<KeyValuePair<string, MessageLogState>, PerformanceCounter>();

        public PerformanceCounterManager()
        {
            if (PerformanceCounterCategory.Exists(CategoryName))
            {
                CreateCounters();
            }
        }

        private void CreateCounters()
        {
            // Cleared first so a repeated call does not hit duplicate-key exceptions from Add.
            counters.Clear();
            foreach (var counterTypeAndStates in GetAllCounters())
            {
                foreach (var state in counterTypeAndStates.States)
                {
                    string name = GetCounterName(counterTypeAndStates.Type, state);
                    // readOnly false makes the counter writable, and RawValue 0 discards any value
                    // left from an earlier process.
                    counters.Add(GetKey(counterTypeAndStates.Type, state), new PerformanceCounter(CategoryName, name, false) { RawValue = 0 });
                }
            }
        }

        private PerformanceCounter GetCounter(string type, MessageLogState state)
        {
            var key = GetKey(type, state);
            // Returns null for unknown pairs, which callers treat as nothing to update.
            if (!counters.ContainsKey(key)) return null;
            return counters[key];
        }

        public void Increment(string counterType, MessageLogState state)
        {
            try
            {
                GetCounter(counterType, state)?.Increment();
            }
            catch { }
        }

        public void Decrement(string counterType, MessageLogState state)
        {
            try
            {
                GetCounter(counterType, state)?.Decrement();
            }
            catch { }
        }

        /// <summary>
        /// Overwrites the counter with an absolute value; like the step methods, it ignores unknown
        /// pairs and exceptions.
        /// </summary>
        public void InitializeCounter(string counterType, MessageLogState state, long value)
        {
            try
            {
                var counter = GetCounter(counterType, state);
                if (counter != null)
                {
                    counter.RawValue = value;
                }
            }
            catch { }
        }

        private static KeyValuePair<string, MessageLogState> GetKey(string type, MessageLogState state)
        {
            return new KeyValuePair<string, MessageLogState>(ConvertCounterType(type), state);
        }
    }

    public class CounterTypeAndStates
    {
        public string Type { get; private set; }
        public IList<MessageLogState> States { get; private set; }

        public CounterTypeAndStates(string type, IList<MessageLogState> states)
        {
            Type = type;
            States = states;
        }
    }
}
