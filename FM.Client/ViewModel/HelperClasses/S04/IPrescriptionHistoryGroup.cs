using System.Collections.Generic;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S04
{
    /// <summary>
    /// Presents a group of prescriptions in prescription history - for instance prescriptions in a kur.
    /// </summary>
    public interface IPrescriptionHistoryGroup
    {
        /// <summary>
        /// Identifies the group. The header fields feed the group header in the history view.
        /// </summary>
        string GroupId { get; set; }
        string HeaderMainText { get; set; }
        string ExtraInfoHeader { get; set; }
        short? HeaderYear { get; set; }
        /// <summary>
        /// Returns the group's prescriptions typed as the caller requests.
        /// </summary>
        IEnumerable<TItem> Prescriptions<TItem>();
    }
}
