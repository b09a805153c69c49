/*
 * Declares sending, drafting and reading of Helfo and SLV applications for a patient.
 * SendApplication and RegisterDraftHelfoApplication take the same inputs: the message, the rate
 * flag, id pair lists for free-text and preparation items, and an optional draft id. Both report
 * the resulting HelfoApplication list through a callback. Most other members read documents and
 * list items by blocking.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M15.V2006_07_01;

namespace FM.Client.Model
{
    public interface IApplicationService
    {
        void SendApplication(MsgHead m2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId, Action<IResult<IEnumerable<HelfoApplication>>> callback); // FREETEXT-ID: ReimbursementTreatment|ReimbursementSLV
        void RegisterDraftHelfoApplication(MsgHead unsignedM2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId, Action<IResult<IEnumerable<HelfoApplication>>> callback); // FREETEXT-ID: ReimbursementTreatment|ReimbursementSLV|Preparation
        void RegisterManualHelfoApplication(Guid patientId, HelfoApplication application, Action<IResult<IEnumerable<HelfoApplication>>> callback);
        void Get3aCodes(Action<IResult<IList<ReimbursementCode>>> callback);
        IList<ApplicationListItem> GetApplicationList(Guid patientId);
        /// <summary>
        /// Returns the message paired with its Soknadssvar list; GetSlvApplicationDocument does the
        /// same with SvarSLV but is keyed by prescription id.
        /// </summary>
        Tuple<MsgHead, IList<Soknadssvar>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId);
        MsgHead GetHelfoApplicationMessage(Guid helfoApplicationId);
        Tuple<MsgHead, IList<SvarSLV>> GetSlvApplicationDocument(Guid prescriptionId);
        bool Is3aReimbursementCodeValid(CodedValue reimbursementCode);
        void GetHelfoApplications(Guid patientId, Action<IResult<IList<HelfoApplication>>> callback);
        void RejectDraftHelfoApplication(Guid helfoApplicationId);
        /// <summary>
        /// Callback counterpart of RejectDraftHelfoApplication; its non-generic IResult carries no
        /// payload.
        /// </summary>
        void RejectDraftHelfoApplicationAsync(Guid helfoApplicationId, Action<IResult> callback);
        ApplicationListItem GetApplicationListItem(Guid applicationId);
    }
}
