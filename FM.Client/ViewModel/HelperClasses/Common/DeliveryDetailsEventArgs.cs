using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    /// <summary>
    /// Arugments for when delivery details are being used.
    /// </summary>
    public class DeliveryDetailsEventArgs : EventArgs
    {
        /// <summary>
        /// The Id of the <see cref="DeliveryDetailsWrapper"/> attached to the prescription
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The delivery details.
        /// </summary>
        public IList<DeliveryDetail> DeliveryDetails { get; set; }

        /// <summary>
        /// Used to indicate if the wrapper <see cref="DeliveryDetailsWrapper"/> is complete.
        /// </summary>
        public bool? IsComplete { get; set; }
    }
}
