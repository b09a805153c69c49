/*
 * Client-side wrapper that forwards Helfo and SLV application requests to an injected WCF service
 * through the ModelServiceBase execution helpers. Methods that take a callback pass the service
 * result to it through ExecuteAsync. The other methods wait on ExecuteAsyncAndWaitForReturn and
 * return the value directly. Typed MsgHead messages go to the service in their Untyped form, and
 * the replies are cast back to MsgHead and to the typed answer classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.M15.V2006_07_01;
using Xml.Schema.Linq;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;

namespace FM.Client.Model
{
    public class ApplicationService : ModelServiceBase, IApplicationService
    {
        /// <summary>
        /// The single remote endpoint that every method delegates to; it is only assigned in the
        /// constructor.
        /// </summary>
        private readonly IWcfApplicationService service;

        public ApplicationService(IWcfApplicationService service)
        {
            this.service = service;
        }

        public void SendApplication(MsgHead m2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId, Action<IResult<IEnumerable<HelfoApplication>>> callback)
        {
            // The signed message goes out as m2.Untyped, while the freeTextIds and preparationIds
            // pairs and the optional draft id are passed through unchanged; the resulting
            // applications reach the callback.
            ExecuteAsync(() => service.SendHelfoApplication(m2.Untyped, patientId, useRateH1, freeTextIds, preparationIds, draftHelfoAppId), callback, blocking: true);
        }

        public void RegisterDraftHelfoApplication(MsgHead unsignedM2, Guid patientId, bool useRateH1, IList<Tuple<Guid, Guid>> freeTextIds, IList<Tuple<Guid, Guid>> preparationIds, Guid? draftHelfoAppId, Action<IResult<IEnumerable<HelfoApplication>>> callback)
        {
            // Takes the same arguments as SendApplication but with an unsigned message, so it
            // differs only in the service method it invokes.
            ExecuteAsync(() => service.RegisterDraftHelfoApplication(unsignedM2.Untyped, patientId, useRateH1, freeTextIds, preparationIds, draftHelfoAppId), callback, blocking: true);
        }

        public void RegisterManualHelfoApplication(Guid patientId, HelfoApplication application, Action<IResult<IEnumerable<HelfoApplication>>> callback)
        {
            ExecuteAsync(() => service.RegisterManualHelfoApplication(patientId, application), callback, blocking: true);
        }

        public void Get3aCodes(Action<IResult<IList<ReimbursementCode>>> callback)
        {
            ExecuteAsync(() => service.Get3aCodes(), callback, blocking: true);
        }

        public IList<ApplicationListItem> GetApplicationList(Guid patientId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetApplicationList(patientId), blocking: true);
        }

        public Tuple<MsgHead, IList<Soknadssvar>> GetHelfoApplicationDocument(Guid helfoApplicationId, Guid helfoApplicationItemId)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
            {
                var tuple = service.GetHelfoApplicationDocument(helfoApplicationId, helfoApplicationItemId);
                // A null reply from the service stays null. Otherwise the message is cast to
                // MsgHead and each answer element is cast to Soknadssvar and copied into a new
                // list, so the caller gets typed objects.
                return tuple != null ? new Tuple<MsgHead, IList<Soknadssvar>>((MsgHead)tuple.Item1, tuple.Item2.Select(x => (Soknadssvar)x).ToList()) : null;
            }, blocking: true);
        }

        public MsgHead GetHelfoApplicationMessage(Guid helfoApplicationId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (MsgHead)service.GetHelfoApplicationMessage(helfoApplicationId), blocking: true);
        }

        public Tuple<MsgHead, IList<SvarSLV>> GetSlvApplicationDocument(Guid prescriptionId)
        {
            return ExecuteAsyncAndWaitForReturn(() =>
            {
                var tuple = service.GetSlvApplicationDocument(prescriptionId);
                // Uses the same conversion as GetHelfoApplicationDocument, but with SvarSLV
                // answers looked up by a prescription id instead of an application item.
                return tuple != null ? new Tuple<MsgHead, IList<SvarSLV>>((MsgHead)tuple.Item1, tuple.Item2.Select(x => (SvarSLV)x).ToList()) : null;
            }, blocking: true);
        }

        public bool Is3aReimbursementCodeValid(CodedValue reimbursementCode)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.Is3aReimbursementCodeValid(reimbursementCode), blocking: true);
        }

        public void GetHelfoApplications(Guid patientId, Action<IResult<IList<HelfoApplication>>> callback)
        {
            ExecuteAsync(() => service.GetHelfoApplications(patientId), callback, blocking: true);
        }

        public void RejectDraftHelfoApplication(Guid helfoApplicationId)
        {
            // Unlike the other waiting calls, this omits the blocking argument, and it discards
            // whatever the service returns.
            ExecuteAsyncAndWaitForReturn(() => service.RejectDraftHelfoApplication(helfoApplicationId));
        }

        public void RejectDraftHelfoApplicationAsync(Guid helfoApplicationId, Action<IResult> callback)
        {
            // Non-waiting counterpart of RejectDraftHelfoApplication, so completion or failure is
            // reported only through the callback.
            ExecuteAsyncAction(() => service.RejectDraftHelfoApplication(helfoApplicationId), callback);
        }


        public ApplicationListItem GetApplicationListItem(Guid applicationId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetApplicationListItem(applicationId), blocking: true);
        }
    }
}
