using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.M15.V2006_07_01;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Contains business logic for loading list of application list items of patient.
    /// </summary>
    public interface IApplicationListItemLoader
    {
        /// <summary>
        /// Load application list items for currently selected patient.
        /// </summary>
        /// <returns>List of application list item.</returns>
        IList<ApplicationListItem> LoadApplicationsForPatient(Guid patientId);

        /// <summary>
        /// Load helfo application.
        /// </summary>
        /// <param name="applicationId">ID.</param>
        /// <returns>Application list item.</returns>
        ApplicationListItem LoadHelfoApplication(Guid applicationId);

        /// <summary>
        /// Get M12 document.
        /// </summary>
        /// <param name="helfoApplicationId">Helfo application ID</param>
        /// <param name="helfoApplicationItemId">Helfo application item ID</param>
        /// <returns>M12 document</returns>
        Tuple<MsgHead, IList<Soknadssvar>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId);

        /// <summary>
        /// Get M15 SLV document.
        /// </summary>
        /// <param name="prescriptionId">Prescription ID</param>
        /// <returns>M15 SLV document</returns>
        Tuple<MsgHead, IList<SvarSLV>> GetSlvApplicationDocument(Guid prescriptionId);

        /// <summary>
        /// Get M12 document message head.
        /// </summary>
        /// <param name="helfoApplicationId">Helfo application ID</param>
        /// <returns>Message head</returns>
        MsgHead GetHelfoApplicationMessage(Guid helfoApplicationId);

        /// <summary>
        /// Get M12 by patient Id.
        /// </summary>
        /// <param name="patientId">Patient ID</param>
        /// <returns>List of application</returns>
        IList<FM.Common.DataModel.HelfoApplication> GetHelfoApplicationsForPatient(Guid patientId);

        /// <summary>
        /// Get Helfo reply document.
        /// </summary>
        /// <param name="helfoReplyId">Helfo application ID</param>
        /// <returns>M12 document</returns>
        Soknadssvar GetHelfoReplyDocument(Guid helfoReplyId);
    }
}
