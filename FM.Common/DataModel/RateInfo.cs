/*
 * Serializable rate record with factory methods for four fixed rates. Each factory returns a new
 * instance with only RateId and Name set.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class RateInfo
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string RateId { get; set; }

        [DataMember]
        public DateTime Time { get; set; }

        /// <summary>
        /// Id and Time keep their defaults, Guid.Empty and DateTime.MinValue, until the caller sets
        /// them. Because each call builds a fresh object, changing one result never touches
        /// another.
        /// </summary>
        public static RateInfo NewRateInfo1F()
        {
            return new RateInfo
            {
                RateId = "1f",
                Name = "Takst 1f"
            };
        }

        public static RateInfo NewRateInfo1I()
        {
            return new RateInfo
            {
                RateId = "1i",
                Name = "Takst 1i"
            };
        }

        public static RateInfo NewRateInfoH1()
        {
            return new RateInfo
            {
                RateId = "H1",
                Name = "Takst H1"
            };
        }

        public static RateInfo NewRateInfo2Ld()
        {
            return new RateInfo
            {
                RateId = "2ld",
                Name = "Takst 2ld"
            };
        }
    }
}
