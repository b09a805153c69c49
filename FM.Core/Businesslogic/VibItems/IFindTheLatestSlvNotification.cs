using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.VibItems
{
    /// <summary>
    /// Fetching SLV notification which was sent last
    /// </summary>
    public interface IFindTheLatestSlvNotification
    {
        /// <summary>
        /// Returns null when no notification date is found.
        /// </summary>
        DateTime? FindRegistrationDateOfLatestSlvNotification(VibItem item);
        IList<OppfVarselSlv> FindSlvNotifications(VibItem item);
    }
}
