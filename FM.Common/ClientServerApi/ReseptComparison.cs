/*
 * Compares a prescription item with a previous version of it. When the item has both a local and a
 * public message head, each holding an M1 Resept with IsLib set, use and bruksomrade are also
 * compared between the two forskrivninger. Ranks put use first, then bruksomrade, delivery mode,
 * stop date, dssn and forholdsregel.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class ReseptComparison : DiffBase
    {
        public ReseptComparison(VibItem vibItem, VibItem previousItem = null)
        {
            // The dssn may get a suffix below before it is compared with the previous item's dssn
            // with forholdsregel.
            var localDssn = vibItem?.PrescriptionProperties?.Dssn;
            if (vibItem.PublicMsgHead != null && vibItem.LocalMsgHead != null)
            {
                var localResept = GetResept(vibItem.LocalMsgHead);
                var publicResept = GetResept(vibItem.PublicMsgHead);

                if (localResept != null && localResept.IsLib && publicResept != null && publicResept.IsLib)
                {
                    var localForskrivning = localResept.ReseptDokLegemiddel?.Forskrivning;
                    var publicForskrivning = publicResept.ReseptDokLegemiddel?.Forskrivning;

                    if (localForskrivning != null && publicForskrivning != null)
                    {
                        // Imported prescriptions get their own title. Title and both descriptions
                        // are set only in this branch, so they stay null when either head, either
                        // Lib resept or either forskrivning is missing.
                        Title = vibItem.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription
                            ? I18N.S01To05LocalChangesTitle
                            : I18N.S01To05LocalChangesOnImportTitle;

                        DraftPrescriptionDescription = I18N.S01To05LocalPrescription;
                        OldPrescriptionDescription = I18N.S01To05originalPrescription;
                        // Both localForskrivning.Bruk and publicForskrivning.Bruk are allowed to be null.
                        AddPair(I18N.S01To05PrescriptionUse, localForskrivning.Bruk?.DN, publicForskrivning.Bruk?.DN, 0);
                        AddPair(I18N.S01To05Bruksomrade, localForskrivning.Bruksomrade, publicForskrivning.Bruksomrade, 1);
                        // Example: when the simple dosing guidance matches and there are 2 local
                        // dosing entries against 1 public entry, or none, the suffix is added.
                        if (localForskrivning.DosVeiledEnkel == publicForskrivning.DosVeiledEnkel
                            && localForskrivning.Dosering != null 
                            && localForskrivning.Dosering.Count > 0
                            && (publicForskrivning.Dosering == null || publicForskrivning.Dosering.Count != localForskrivning.Dosering.Count))
                        {
                            // Original enkeltdosering was added to Dssn as best description, when this print has structured
                            // doseringstext available. Mark it as such in UI.

                            localDssn = $"{localDssn} ({I18N.S01To05FromStruckturedDosing})";
                        }
                     }
                }
            }

            // These four pairs are always added; with no previousItem the older side shows the
            // no-value text, so any value on the item shows as a change.
            AddPair(I18N.S01To05Dssn, localDssn, previousItem?.DssnWithForholdsRegel, 5);
            AddPair(I18N.S01To05ForholdsregelVedInntak, vibItem.ForholdsRegel, previousItem?.ForholdsRegel, 6);
            // Stop dates go through the DateTime overload and are compared as formatted text.
            AddPair(I18N.S01To05StopDate, vibItem.TreatmentStop?.StopDate, previousItem?.TreatmentStop?.StopDate, 4);
            // previousItem.PrescriptionProperties is allowed to be null when previousItem is
            // present.
            AddPair(I18N.S01GridColumnDeliveryMode, DeliveryModeConverter.TranslatedValue(vibItem.PrescriptionProperties?.DeliveryMode), previousItem != null
                    ? DeliveryModeConverter.TranslatedValue(previousItem.PrescriptionProperties?.DeliveryMode)
                    : null, 3);
        }

        private FM.Common.DataModel.M1.V2013_10_08.Resept GetResept(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead msgDoc)
        {
            FM.Common.DataModel.M1.V2013_10_08.Resept ls1Resept = null;
            // Only a head that passes ExistsSingleDocumentOfType is searched; otherwise the method
            // returns null.
            if (msgDoc != null && msgDoc.ExistsSingleDocumentOfType<FM.Common.DataModel.M1.V2013_10_08.Resept>())
            {
                ls1Resept = msgDoc.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>();
            }

            return ls1Resept;
        }
    }
}
