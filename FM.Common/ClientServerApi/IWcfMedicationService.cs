/*
 * WCF contract for medication reference data. Most operations map string ids (pakning, merkevare,
 * virkestoff, varenummer), or Guid ids of free-text medications and preparations, to XML elements.
 * Others return kortdose lists, SPC links, dosing units and default prescription durations.
 * Results are mostly raw XElement values whose structure the caller must read itself.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMedicationService
  {
    [OperationContract]
    IList<XElement> GetOtherPackagesForSameMerkevare(string varenr);

    [OperationContract]
    XElement GetOppfLegemiddelPakningByPakningId(string pakningId);

    [OperationContract]
    XElement GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId);

    [OperationContract]
    XElement GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId);

    [OperationContract]
    IList<XElement> GetOppfLegemiddelMerkevareByMerkevareIds(IList<string> merkevareIds);

    /// <summary>
    /// The dictionary is keyed by merkevare XElements with their virkestoff elements as values.
    /// XElement compares by reference, so a lookup needs the exact key instances held by the
    /// deserialized dictionary.
    /// </summary>
    [OperationContract]
    IDictionary<XElement, IList<XElement>> GetOppfLegemiddelMerkevareAndOppfVirkestoffsByMerkevareIds(IList<string> merkevareIds);

    /// <summary>
    /// includeInactiveItems defaults to false here and in the next two operations, filled in at the
    /// call site.
    /// </summary>
    [OperationContract]
    IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer, bool includeInactiveItems = false);

    [OperationContract]
    IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelMerkevare(string merkevareId, bool includeInactiveItems = false);

    [OperationContract]
    IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(string virkestoffId, bool includeInactiveItems = false);

    /// <summary>
    ///   Gets the Oppf virkestoffs for the specified legemiddel merkevares
    /// </summary>
    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareIds(IList<string> merkevareIds);

    /// <summary>
    ///   Gets the Oppf virkestoffs for the specified legemiddel pakningss
    /// </summary>
    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelpakningIds(IList<string> pakningIds);

    /// <summary>
    ///   Gets the Oppf virkestoffs for the specified legemiddel virkestoffs
    /// </summary>
    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffIds(IList<string> virkestoffIds);

    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByFreeTextMedicationId(Guid freeTextMedicationId);

    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByPreparationId(Guid preparationId);

    /// <summary>
    /// Returns a string paired with a list of XML elements for one legemiddel virkestoff id.
    /// </summary>
    [OperationContract]
    Tuple<string, IList<XElement>> GetLegemiddelVirkestoffInfo(string legemiddelVirkestoffId);

    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByVirkestoffIds(IList<string> virkestoffIds);

    /// <summary>
    /// Takes the prescribable XML object and the patient's gender as the inputs for the returned
    /// TimeSpan.
    /// </summary>
    [OperationContract]
    TimeSpan GetDefaultValidDurationForPrescription(XElement prescribableObject, CsGenderEnum patientGender);

    [OperationContract]
    IList<KortdoseAndDoseUnit> GetKortdosesForMedicationId(string id);

    /// <summary>
    /// Returns a pair of string lists for the given merkevare ids rather than one bool per id.
    /// </summary>
    [OperationContract]
    Tuple<IList<string>, IList<string>> DoLegemiddelMerkevareIdsExist(IList<string> legemiddelMerkevareIds);

    [OperationContract]
    FreeTextMedication GetFreeTextMedication(Guid freeTextMedId);

    /// <summary>
    /// One SPC link lookup per id kind (merkevare, pakning, virkestoff), each returning a Uri.
    /// </summary>
    [OperationContract]
    Uri GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId);

    [OperationContract]
    Uri GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId);

    [OperationContract]
    Uri GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId);

    [OperationContract]
    IList<XElement> GetLegemiddelMerkevaresForPrescribableObject(XElement prescribableObject);

    [OperationContract]
    IList<string> GetLegemiddelBruksomrade(XElement legemiddel);

    [OperationContract]
    IList<CodedValue> GetLegemiddelForholdsRegelVedInntak(XElement legemiddel);

    /// <summary>
    /// Patient gender is nullable here, unlike GetDefaultValidDurationForPrescription. The
    /// free-text and preparation ids are nullable Guids passed beside the XML object.
    /// </summary>
    [OperationContract]
    S15InitializationData LoadDataForInitializingS15(XElement prescribableObject, Guid? freetextMedicationId, Guid? preparationId, CsGenderEnum? patientGender);

    /// <summary>
    /// Unlike its neighbours, this returns typed OppfLegemiddelpakning objects from the M30
    /// V2013_10_08 model instead of XElement values.
    /// </summary>
    [OperationContract]
    IList<FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning> GetOppfLegemiddelpakningForMerkevareId(string merkevareId);

    [OperationContract]
    IList<XElement> GetVirkestoffMedStyrkeForLegemiddelpakning(string varenummer);

    [OperationContract]
    IList<XElement> GetVirkestoffMedStyrkeForLegemiddelMerkevare(string id);

    [OperationContract]
    IList<XElement> GetVirkestoffMedStyrkeForLegemiddelVirkestoff(string id);

    /// <summary>
    /// Single-id counterparts of the list-based GetOppfVirkestoffsBy... operations above.
    /// </summary>
    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelpakningId(string pakningId);

    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareId(string merkevareId);

    [OperationContract]
    IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffId(string virkestoffId);

    /// <summary>
    /// Kortdose lookups for free-text medications and preparations take Guid ids, while
    /// GetKortdosesForMedicationId takes a string id.
    /// </summary>
    [OperationContract]
    IList<KortdoseAndDoseUnit> GetKortdosesForFreetextMedicationId(Guid id);

    [OperationContract]
    IList<KortdoseAndDoseUnit> GetKortdosesForPreparationId(Guid id);

    /// <summary>
    /// Looks up one kortdose value with a dose unit. GetKortdoseList takes several values that
    /// share one unit.
    /// </summary>
    [OperationContract]
    KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit);

    [OperationContract]
    IList<KortdoseAndDoseUnit> GetKortdoseList(List<string> kortdoseValues, CodedValue doseUnit);

    [OperationContract]
    CodedValue GetDosingUnit(XElement prescribableItem);
  }
}
