/*
 * Declares conversions into SamstemmingItem from M251 and M252 LegemidlerIBruk, from IVibItem and
 * from LibItemInfo, plus a bool CanRecall check against a PatientLimitedInfo.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M251.V2013_10_08;
using System;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface ISamstemmingConverter
    {
        IList<SamstemmingItem> FromM251(LegemidlerIBruk m251, PatientItem patient, DateTime? lastKnownM96Query, bool fromKj);
        /// <summary>
        /// Returns IEnumerable rather than IList like FromM251, so callers cannot index the result
        /// without materializing it first.
        /// </summary>
        IEnumerable<SamstemmingItem> FromM252(Common.DataModel.M252.V2013_10_08.LegemidlerIBruk m252, PatientItem patient, DateTime? lastKnownM96Query, bool fromKj, IList<EnkeltoppforingLIB> stoppedList);
        SamstemmingItem FromVibItem(IVibItem item, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query, bool isExternal);
        List<SamstemmingItem> FromVibItemList(IList<IVibItem> lib, bool isExternal);
        /// <summary>
        /// patientId defaults to null and firstSamstemmingLink defaults to false when omitted.
        /// </summary>
        SamstemmingItem FromLibItemInfo(LibItemInfo libItemInfo, bool fromM96, bool fromM25, Guid? patientId = null, bool firstSamstemmingLink = false);
        bool CanRecall(SamstemmingItem item, PatientLimitedInfo patientLimitedInfo);
    }
}
