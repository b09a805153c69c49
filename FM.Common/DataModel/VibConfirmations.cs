using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// A patient's VIB confirmations for the current stay, read as the newest confirmation of each
    /// kind (admission, preliminary admission, discharge, other, after change) and the newest of
    /// all. An empty instance answers null for each.
    /// </summary>
    [DataContract]
    public class VibConfirmations
    {
        [DataMember]
        private List<VibConfirmation> confirmations = new List<VibConfirmation>();

        public VibConfirmation Admission => this.LatestOf(VibConfirmation.VibConfirmationType.Admission);

        public VibConfirmation PreliminaryAdmission => this.LatestOf(VibConfirmation.VibConfirmationType.PreliminaryAdmission);

        public VibConfirmation Discharge => this.LatestOf(VibConfirmation.VibConfirmationType.Discharge);

        public VibConfirmation Other => this.LatestOf(VibConfirmation.VibConfirmationType.Other);

        public VibConfirmation AfterChange => this.LatestOf(VibConfirmation.VibConfirmationType.AfterChange);

        /// <summary>
        /// The newest confirmation of any kind; null when there is none.
        /// </summary>
        public VibConfirmation Latest => this.Confirmations.OrderByDescending(x => x.ConfirmationTimestamp).FirstOrDefault();

        /// <summary>
        /// Null confirmations are ignored.
        /// </summary>
        public void Add(VibConfirmation confirmation)
        {
            if (confirmation != null)
            {
                this.Confirmations.Add(confirmation);
            }
        }

        private List<VibConfirmation> Confirmations => this.confirmations ?? (this.confirmations = new List<VibConfirmation>());

        private VibConfirmation LatestOf(VibConfirmation.VibConfirmationType type)
        {
            return this.Confirmations
                .Where(x => x.ConfirmationType == type)
                .OrderByDescending(x => x.ConfirmationTimestamp)
                .FirstOrDefault();
        }
    }
}
