using System;

namespace FM.LoadTester
{
    /// <summary>
    /// The time of one run of a use case.
    /// </summary>
    public class UsecaseRunResult
    {
        public UsecaseRunResult(string usecaseType, DateTime recordedAt, TimeSpan elapsedTime)
        {
            UsecaseType = usecaseType;
            RecordedAt = recordedAt;
            ElapsedTime = elapsedTime;
        }

        public string UsecaseType { get; private set; }
        public DateTime RecordedAt { get; private set; }
        public TimeSpan ElapsedTime { get; private set; }
    }
}
