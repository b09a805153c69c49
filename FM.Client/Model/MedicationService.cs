/*
 * Wraps the WCF medication service for the client model layer. Each method puts one server call
 * inside a lambda and hands it to a ModelServiceBase helper. With ExecuteAsync, the outcome
 * reaches a caller-supplied callback as an IResult. With ExecuteAsyncAndWaitForReturn, the method
 * returns the value directly. Many lookups come in both shapes under one name. Server results are
 * cast to the client Oppf types either inside the lambda or after the helper returns. The only
 * state is the injected proxy, which every call shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    public class MedicationService : ModelServiceBase, IMedicationService
    {
        /// <summary>
        /// Injected proxy that every method calls from inside a deferred lambda. It is never
        /// reassigned, and the constructor does not check it for null.
        /// </summary>
        private readonly IWcfMedicationService service;

        public MedicationService(IWcfMedicationService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Varenr is read inside the lambda, so a null package fails only when the helper runs the
        /// lambda, not at the call. The Select is never materialized here, so the casts run lazily
        /// each time the caller enumerates the returned sequence.
        /// </summary>
        public IEnumerable<OppfLegemiddelpakning> GetOtherPackagesForSameMerkevare(Legemiddelpakning legemiddelPakning)
        {
            return ExecuteAsyncAndWaitForReturn(
                () => service.GetOtherPackagesForSameMerkevare(legemiddelPakning.Varenr).Select(x => (OppfLegemiddelpakning)x));
        }

        /// <summary>
        /// The cast runs inside the lambda, so the callback sees the converted package. The
        /// blocking overload below makes the same server call and returns the converted package
        /// instead.
        /// </summary>
        public void GetOppfLegemiddelPakningByPakningId(string pakningId, Action<IResult<OppfLegemiddelpakning>> callback)
        {
            ExecuteAsync(() => (OppfLegemiddelpakning)service.GetOppfLegemiddelPakningByPakningId(pakningId), callback);
        }

        public OppfLegemiddelpakning GetOppfLegemiddelPakningByPakningId(string pakningId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelpakning)service.GetOppfLegemiddelPakningByPakningId(pakningId));
        }

        public void GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId, Action<IResult<OppfLegemiddelMerkevare>> callback)
        {
            ExecuteAsync(() => (OppfLegemiddelMerkevare)service.GetOppfLegemiddelMerkevareByMerkevareId(merkevareId), callback);
        }

        public OppfLegemiddelMerkevare GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelMerkevare)service.GetOppfLegemiddelMerkevareByMerkevareId(merkevareId));
        }

        /// <summary>
        /// The sequence handed to the callback is an unmaterialized Select, so the casts run only
        /// when the receiver enumerates it, unlike the list-returning overload below.
        /// </summary>
        public void GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer, Action<IResult<IEnumerable<OppfLegemiddelMerkevare>>> callback)
        {
            ExecuteAsync(
                () => service.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(pakningVarenummer, false).Select(oppfLegemiddelMerkevare => (OppfLegemiddelMerkevare)oppfLegemiddelMerkevare),
                callback);
        }

        /// <summary>
        /// ToList is applied to the helper's return value, outside the lambda, so the casts happen
        /// on the calling thread after the wait ends. The second server argument is false here, as
        /// in the two lookups that follow.
        /// </summary>
        public IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer)
        {
            return
                ExecuteAsyncAndWaitForReturn(
                    () => service.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(pakningVarenummer, false).Select(x => (OppfLegemiddelMerkevare)x)).ToList();
        }

        public IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelMerkevare(string merkevareId)
        {
            return
                ExecuteAsyncAndWaitForReturn(
                    () => service.GetOppfLegemiddelMerkevareByLegemiddelMerkevare(merkevareId, false).Select(x => (OppfLegemiddelMerkevare)x)).ToList();
        }

        public IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(string virkestoffId)
        {
            return
                ExecuteAsyncAndWaitForReturn(
                    () => service.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(virkestoffId, false).Select(x => (OppfLegemiddelMerkevare)x)).ToList();
        }

        public void GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId, Action<IResult<OppfLegemiddelVirkestoff>> callback)
        {
            ExecuteAsync(() => (OppfLegemiddelVirkestoff)service.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(virkestoffId), callback);
        }

        public OppfLegemiddelVirkestoff GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId)
        {
            return ExecuteAsyncAndWaitForReturn(() => (OppfLegemiddelVirkestoff)service.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(virkestoffId));
        }

        /// <summary>
        /// Builds the tuple inside the lambda. Item1 passes through unchanged, while Item2 is cast
        /// element by element and copied into a List, so the callback receives a materialized list.
        /// A null server result or a null Item2 throws inside the lambda.
        /// </summary>
        public void GetLegemiddelVirkestoffInfo(string legemiddelVirkestoffId, Action<IResult<Tuple<string, IList<OppfVirkestoff>>>> callback)
        {
            ExecuteAsync(
                () =>
                {
                    var result = service.GetLegemiddelVirkestoffInfo(legemiddelVirkestoffId);
                    return new Tuple<string, IList<OppfVirkestoff>>(result.Item1, result.Item2.Select(item => (OppfVirkestoff)item).ToList());
                },
                callback);
        }

        /// <summary>
        /// Returns the server's sequence as is, with no cast or copy. The three Kortdose lookups
        /// differ only in key: a string medication id, or a Guid for free-text medications and
        /// preparations.
        /// </summary>
        public IEnumerable<KortdoseAndDoseUnit> GetKortdosesForMedicationId(string id)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdosesForMedicationId(id));
        }

        public IEnumerable<KortdoseAndDoseUnit> GetKortdosesForFreetextMedicationId(Guid id)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdosesForFreetextMedicationId(id));
        }

        public IEnumerable<KortdoseAndDoseUnit> GetKortdosesForPreparationId(Guid id)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdosesForPreparationId(id));
        }

        public FreeTextMedication GetFreeTextMedication(Guid freeTextMedId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetFreeTextMedication(freeTextMedId));
        }

        /// <summary>
        /// Each SPC link lookup has a callback overload and a blocking overload that make the same
        /// server call. The Uri is passed through unchanged.
        /// </summary>
        public void GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId, Action<IResult<Uri>> callback)
        {
            ExecuteAsync(() => service.GetSpcLinkForLegemiddelMerkevareId(legmiddelMerkevareId), callback);
        }

        public Uri GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetSpcLinkForLegemiddelMerkevareId(legmiddelMerkevareId));
        }

        public void GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId, Action<IResult<Uri>> callback)
        {
            ExecuteAsync(() => service.GetSpcLinkForLegemiddelPakningId(legmiddelPakningId), callback);
        }

        public Uri GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetSpcLinkForLegemiddelPakningId(legmiddelPakningId));
        }

        public void GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId, Action<IResult<Uri>> callback)
        {
            ExecuteAsync(() => service.GetSpcLinkForLegemiddelVirkestoffId(legmiddelVirkestoffId), callback);
        }

        public Uri GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetSpcLinkForLegemiddelVirkestoffId(legmiddelVirkestoffId));
        }

        /// <summary>
        /// The XElement is forwarded to the server unchanged, and no parsing happens on the client.
        /// </summary>
        public IList<string> GetLegemiddelBruksomrade(XElement legemiddel)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetLegemiddelBruksomrade(legemiddel));
        }

        public IList<CodedValue> GetLegemiddelForholdsRegelVedInntak(XElement legemiddel)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetLegemiddelForholdsRegelVedInntak(legemiddel));
        }

        /// <summary>
        /// Only prescribableObject.UnTyped is sent, and it is read when the lambda runs. The
        /// nullable ids and gender are forwarded as given, including null.
        /// </summary>
        public S15InitializationData LoadDataForInitializingS15(IPrescribableObject prescribableObject,
            Guid? freetextMedicationId, Guid? preparationId, CsGenderEnum? patientGender)
        {
            return ExecuteAsyncAndWaitForReturn(
                () => service.LoadDataForInitializingS15(prescribableObject.UnTyped, freetextMedicationId, preparationId, patientGender));
        }

        public KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdose(kortdoseValue, doseUnit));
        }

        /// <summary>
        /// Batch form of GetKortdose: every value in the list shares the one doseUnit.
        /// </summary>
        public IList<KortdoseAndDoseUnit> GetKortdoseList(List<string> kortdoseValues, CodedValue doseUnit)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetKortdoseList(kortdoseValues, doseUnit));
        }

        /// <summary>
        /// Makes the same server call as GetKortdose, but delivers the result through the callback
        /// instead of returning it.
        /// </summary>
        public void GetKortdoseAsync(string kortdoseValue, CodedValue doseUnit, Action<IResult<KortdoseAndDoseUnit>> callback)
        {
            ExecuteAsync(() => service.GetKortdose(kortdoseValue, doseUnit), callback);
        }

        /// <summary>
        /// Here ToList runs inside the lambda, so the cast list is fully built before the helper
        /// returns.
        /// </summary>
        public IList<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelMerkevareIds(IList<string> merkevareIds)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetOppfVirkestoffsByLegemiddelMerkevareIds(merkevareIds).Select(x => (OppfVirkestoff)x).ToList());
        }

        /// <summary>
        /// Gender is non-nullable here, unlike in LoadDataForInitializingS15, so a value must
        /// always be supplied.
        /// </summary>
        public TimeSpan GetDefaultValidDurationForPrescription(XElement prescribableObject,
            CsGenderEnum patientGender)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDefaultValidDurationForPrescription(prescribableObject, patientGender));
        }

        public CodedValue GetDosingUnit(XElement legemiddel)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDosingUnit(legemiddel));
        }
    }
}
