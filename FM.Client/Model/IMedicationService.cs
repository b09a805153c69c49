/*
 * Declares the client-side contract for medication lookups: Oppf wrappers for packages, merkevare
 * and virkestoff entries, kortdose lists, free-text medications, SPC links and values read from
 * legemiddel XML. Many lookups come as a pair of overloads. One returns its value directly. The
 * other returns void and hands an IResult of the same type to a callback, so a caller picks a
 * blocking call or a callback without changing the result type. Catalogue entries are keyed by
 * string ids, while free-text medications and preparations are keyed by Guid.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.Model
{
    public interface IMedicationService
    {
        IEnumerable<OppfLegemiddelpakning> GetOtherPackagesForSameMerkevare(Legemiddelpakning legemiddelPakning);
        /// <summary>
        /// The callback overload of the lookup below; the IResult it delivers wraps the same
        /// OppfLegemiddelpakning type that the synchronous overload returns.
        /// </summary>
        void GetOppfLegemiddelPakningByPakningId(string pakningId, Action<IResult<OppfLegemiddelpakning>> callback);
        OppfLegemiddelpakning GetOppfLegemiddelPakningByPakningId(string pakningId);

        void GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId, Action<IResult<OppfLegemiddelMerkevare>> callback);

        OppfLegemiddelMerkevare GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId);

        /// <summary>
        /// The callback receives an IEnumerable, while the synchronous overload below returns an
        /// IList of the same element type.
        /// </summary>
        void GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer, Action<IResult<IEnumerable<OppfLegemiddelMerkevare>>> callback);

        IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer);
        IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelMerkevare(string merkevareId);
        IList<OppfLegemiddelMerkevare> GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(string virkestoffId);
        OppfLegemiddelVirkestoff GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId);

        /// <summary>
        /// There is no synchronous form; the result arrives only through the callback, as a tuple
        /// of a string and a list of OppfVirkestoff.
        /// </summary>
        void GetLegemiddelVirkestoffInfo(string legemiddelVirkestoffId, Action<IResult<Tuple<string, IList<OppfVirkestoff>>>> callback);

        IEnumerable<KortdoseAndDoseUnit> GetKortdosesForMedicationId(string id);

        /// <summary>
        /// Free-text medications and preparations take a Guid, unlike the string id of
        /// GetKortdosesForMedicationId above.
        /// </summary>
        IEnumerable<KortdoseAndDoseUnit> GetKortdosesForFreetextMedicationId(Guid id);
        IEnumerable<KortdoseAndDoseUnit> GetKortdosesForPreparationId(Guid id);

        FreeTextMedication GetFreeTextMedication(Guid freeTextMedId);

        void GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId, Action<IResult<Uri>> callback);

        Uri GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId);

        void GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId, Action<IResult<Uri>> callback);

        Uri GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId);

        void GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId, Action<IResult<Uri>> callback);

        Uri GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId);

        IList<string> GetLegemiddelBruksomrade(XElement legemiddel);

        IList<CodedValue> GetLegemiddelForholdsRegelVedInntak(XElement legemiddel);

        /// <summary>
        /// Both optional ids and the gender are nullable, so a caller may pass null for any of
        /// them; the prescribable object is the only parameter not declared nullable.
        /// </summary>
        S15InitializationData LoadDataForInitializingS15(IPrescribableObject prescribableObject,
            Guid? freetextMedicationId, Guid? preparationId, CsGenderEnum? patientGender);

        KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit);

        /// <summary>
        /// One dose unit is shared by every value in the list, where GetKortdose takes a single
        /// value with its unit.
        /// </summary>
        IList<KortdoseAndDoseUnit> GetKortdoseList(List<string> kortdoseValues, CodedValue doseUnit);

        void GetKortdoseAsync(string kortdoseValue,
                                              CodedValue doseUnit,
                                              Action<IResult<KortdoseAndDoseUnit>>
                                                  callback);

        IList<OppfVirkestoff> GetOppfVirkestoffsByLegemiddelMerkevareIds(IList<string> merkevareIds);

        /// <summary>
        /// Unlike LoadDataForInitializingS15, this takes the prescribable object as XML and a
        /// gender that is not nullable.
        /// </summary>
        TimeSpan GetDefaultValidDurationForPrescription(XElement prescribableObject,
            CsGenderEnum patientGender);

        CodedValue GetDosingUnit(XElement legemiddel);
    }
}
