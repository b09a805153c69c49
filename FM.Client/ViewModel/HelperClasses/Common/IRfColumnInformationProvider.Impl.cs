/*
 * Contract for turning a prescription's local state, type, RF status, recorded errors and session
 * flags into the icon and tooltip of its RF grid column. The two optional parameters,
 * notRecalledInRf and pharmacy, only matter for recalled prescriptions.
 */
using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IRfColumnInformationProvider
    {
        RfColumnInformation GetColumnInformation(CodedString prescriptionState, CodedString prescriptionType,
                CodedString prescriptionStatusInRf, ErrorInfo errorInfo, bool isRfAvailable, 
                bool wasSentInCurrentSession, bool wasRecalledInCurrentSession, bool hasDeliveryRequest, 
                string recalledBy, string recallReason, DateTime? reseptSentDate,
                TimeSpan? staleSpan, bool userCanQueryRf, 
                bool notUpdatedByRfQuery, bool notRecalledInRf = false, string pharmacy = null);
    }
}
