using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// We store the choice togheter with the preparation (online/offline)
    /// the first time we create an application (merknad om forvente minene- applikasjon)
    /// This the information is used to determine behavior when prescibing later. 
    /// Below is how the values themselves are interpreted:
    /// 
    /// an application can be started in 3 different modes:
    /// 1) no application and no prescription = Only RF -ID (set by customer)
    /// 2) Application and no prescription = Online (prepare application only)
    /// 3) Application and prescription = Offline (application and prescription)
    /// 
    /// So its configured per preparation so that we can compensate for if they forget to override cleared recept rfId in m7
    /// </summary>
    [DataContract]
    public class Refusjon3ApplicationConfiguration
    {
        /// <summary>
        /// True means the application was prepared together with a prescription (offline mode).
        /// Null means no choice was stored.
        /// </summary>
        [DataMember]
        public bool? PrepareApplicationAndPrescription { get; set; }
        /// <summary>
        /// True means only the application was prepared (online mode). With both flags unset, only
        /// the RF id set by the customer applies.
        /// </summary>
        [DataMember]
        public bool? PrepareApplicationOnly { get; set; }

        /// <summary>
        /// Copies both nullable flags. The result has no references shared with the source.
        /// </summary>
        public Refusjon3ApplicationConfiguration Clone()
        {
            return new Refusjon3ApplicationConfiguration()
            {
                PrepareApplicationAndPrescription = PrepareApplicationAndPrescription,
                PrepareApplicationOnly = PrepareApplicationOnly
            };
        }
    }
}
