using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.LoadTester
{
    internal static class StatisticsExtensions
    {
        /// <summary>
        /// Sample standard deviation (divides by n - 1). Fewer than two values give 0. Example {2,
        /// 4}: mean 3, sum 2, variance 2, result 1.414. The source is enumerated several times.
        /// </summary>
        public static double StandardDeviation(this IEnumerable<long> source)
        {
            if (source.Count() > 1)
            {
                double avg = source.Average();
                double sum = source.Aggregate(0.0, (total, next) => total + Math.Pow(next - avg, 2));
                double variance = sum / (source.Count() - 1);
                return Math.Sqrt(variance);
            }
            return 0;
        }
    }
}
