/*
 * Imports items into the local list in two forms. The batch form takes rfItems for a user and
 * patient and reports an ImportVibItemsResult through its callback. The single form takes one
 * remote SamstemmingItem in an IContext and passes a SamstemmingItem to its callback. Both forms
 * take the current medications and an optional responsible doctor id, and neither returns a value.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S04;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// T is declared in, so it may appear only in input positions, here inside
    /// IEnumerable&lt;T&gt;.
    /// </summary>
    public interface IImportVibItems<in T, TItemInfo> where T : VibListItemBase<T, TItemInfo> where TItemInfo : VibItemInfoBase
    {
        /// <summary>
        /// The warning arguments and the trailing flags are passed in by the caller; the result
        /// reaches the caller only through callback.
        /// </summary>
        void Import(User user, PatientItem patient, Guid? responsibleDoctorId, IEnumerable<T> rfItems,
            DateTime? admissionDateTime, IList<LibItemInfo> currentMedications,
            InteractionPopups interactionPopupsToShow, bool showDoubleMedicationWarnings,
            Action<ImportVibItemsResult> callback, bool inSamstemming, bool canSubstituteOnImport, bool isFastlegeInstallation, bool localUserIsLibAnsvarlig);
        /// <summary>
        /// Needs no user or patient arguments; these have to come from the IContext.
        /// </summary>
        void Import(Guid? responsibleDoctorId, SamstemmingItem remotePrescription,
            IList<LibItemInfo> currentMedications, IContext context, Action<SamstemmingItem> callback);
    }
}
