/*
 * Extension methods that read display data from an IPrescribableObject by testing its concrete
 * type in a fixed order and using the first match. The name and the ATC code come straight from
 * the object, while the active ingredient list is fetched through the medication service passed
 * in. A type that matches no branch yields an empty string rather than an error.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel
{
    public static class PrescribableObjectExtender
    {
        /// <summary>
        /// Legemiddelpakning, LegemiddelMerkevare and LegemiddelVirkestoff return their
        /// NavnFormStyrke. Brystprotese, MedForbMatr, Naringsmiddel and Legemiddelblanding return
        /// their Navn. Any other type returns an empty string.
        /// </summary>
        public static string NavnFormStyrke(this IPrescribableObject prescribableObject)
        {
            var navnFormStyrke = string.Empty;
            if (prescribableObject is Legemiddelpakning)
            {
                navnFormStyrke = (prescribableObject as Legemiddelpakning).NavnFormStyrke;
            }
            else if (prescribableObject is LegemiddelMerkevare)
            {
                navnFormStyrke = (prescribableObject as LegemiddelMerkevare).NavnFormStyrke;
            }
            else if (prescribableObject is LegemiddelVirkestoff)
            {
                navnFormStyrke = (prescribableObject as LegemiddelVirkestoff).NavnFormStyrke;
            }
            else if (prescribableObject is Brystprotese)
            {
                navnFormStyrke = (prescribableObject as Brystprotese).Navn;
            }
            else if (prescribableObject is MedForbMatr)
            {
                navnFormStyrke = (prescribableObject as MedForbMatr).Navn;
            }
            else if (prescribableObject is Naringsmiddel)
            {
                navnFormStyrke = (prescribableObject as Naringsmiddel).Navn;
            }
            else if (prescribableObject is Legemiddelblanding)
            {
                navnFormStyrke = (prescribableObject as Legemiddelblanding).Navn;
            }
            return navnFormStyrke;
        }

        /// <summary>
        /// Looks up ingredients for one id: the Varenr of a Legemiddelpakning, the Id of a
        /// LegemiddelMerkevare or LegemiddelVirkestoff, or, for a Legemiddelblanding, the
        /// preparationId, which must be set or the result is empty. Each returned item is converted
        /// to OppfVirkestoff and the Virkestoff names are joined with ", ", so two items named A
        /// and B give "A, B" and no matches give an empty string.
        /// </summary>
        public static string ActiveIngredientsDescription(this IPrescribableObject prescribableObject, Guid? preparationId, IWcfMedicationService medicationService)
        {
            var oppfs = new System.Collections.Generic.List<OppfVirkestoff>();
            if (prescribableObject is Legemiddelpakning)
            {
                var varenr = (prescribableObject as Legemiddelpakning).Varenr;
                var xOppfs = medicationService.GetOppfVirkestoffsByLegemiddelpakningIds(new System.Collections.Generic.List<string> { varenr });
                oppfs = xOppfs.Select(oppf => (OppfVirkestoff)oppf).ToList();

            }
            else if (prescribableObject is LegemiddelMerkevare)
            {
                var id = (prescribableObject as LegemiddelMerkevare).Id;
                var xOppfs = medicationService.GetOppfVirkestoffsByLegemiddelMerkevareIds(new System.Collections.Generic.List<string> {id});
                oppfs = xOppfs.Select(oppf => (OppfVirkestoff) oppf).ToList();
            }
            else if (prescribableObject is LegemiddelVirkestoff)
            {
                var id = (prescribableObject as LegemiddelVirkestoff).Id;
                var xOppfs = medicationService.GetOppfVirkestoffsByLegemiddelVirkestoffIds(new System.Collections.Generic.List<string> {id});
                oppfs = xOppfs.Select(oppf => (OppfVirkestoff) oppf).ToList();
            }
            else if (prescribableObject is Legemiddelblanding && preparationId.HasValue)
            {
                var xOppfs = medicationService.GetOppfVirkestoffsByPreparationId(preparationId.Value);
                // When the lookup returns null, the empty list stays in place and the description
                // comes out empty.
                oppfs = xOppfs?.Select(oppf => (OppfVirkestoff) oppf).ToList() ?? oppfs;
            }

            return string.Join(", ", oppfs.Select(oppf => oppf.Virkestoff.Navn));
        }

        /// <summary>
        /// Only Legemiddelpakning, LegemiddelMerkevare and LegemiddelVirkestoff yield an ATC code,
        /// taken from the V value of their Atc. A missing Atc or any other type gives an empty
        /// string.
        /// </summary>
        public static string AtcCode(this IPrescribableObject prescribableObject)
        {
            var atcCode = string.Empty;
            if (prescribableObject is Legemiddelpakning)
            {
                atcCode = (prescribableObject as Legemiddelpakning).Atc != null 
                    ? (prescribableObject as Legemiddelpakning).Atc.V 
                    : string.Empty;
            }
            else if (prescribableObject is LegemiddelMerkevare)
            {
                atcCode = (prescribableObject as LegemiddelMerkevare).Atc != null
                    ? (prescribableObject as LegemiddelMerkevare).Atc.V
                    : string.Empty;
            }
            else if (prescribableObject is LegemiddelVirkestoff)
            {
                atcCode = (prescribableObject as LegemiddelVirkestoff).Atc != null
                    ? (prescribableObject as LegemiddelVirkestoff).Atc.V
                    : string.Empty;
            }

            return atcCode;
        }
    }
}
