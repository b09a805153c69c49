/*
 * Checks whether a Handelsvare prescription item still matches the product tree service. For items
 * where IsNib or IsFib is true, it looks the product up by group code and product number. It
 * returns an outdated warning when the product is no longer valid, or ProductCodeNotFoundInFest
 * when no product information exists. All other items get an empty list.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Warnings;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MedicationWarningCheckers {
    public class OutdatedFestRecordForHandelsvareChecker : IOutdatedFestRecordForHandelsvareChecker {
        private IWcfProductTreeService productTreeService;

        public OutdatedFestRecordForHandelsvareChecker(IWcfProductTreeService productTreeService) {
            this.productTreeService = productTreeService;
        }

        public IEnumerable<DataWarning> Check(VibItem vibItem)
        {
            var reasons = new List<OutdatedFestRecordWarning.Reason>();
            var warnings = new List<DataWarning>();

            if (vibItem.IsNib || vibItem.IsFib) {
                string productId = GetProductId(vibItem.Prescription.ReseptDokHandelsvare);

                var productGroup = vibItem.Prescription.ReseptDokHandelsvare.ProdGruppe;
                string productGroupCode = productGroup?.V;

                var productInfo = productTreeService.GetHandelsvareInformationByProductGroupCode(productGroupCode, productId);

                // A product number that cannot be found, or whose product is not prescribable,
                // makes the item invalid. Example: a number with no information gives an outdated
                // reason, but no number and no information gives ProductCodeNotFoundInFest.
                var productIsValid = true;
                if (productId != null) {
                    productIsValid = productInfo != null && productInfo.IsPrescribable;
                }

                // When information was found, the stored group display name must equal the current
                // one. A product found without a number must also be prescribable.
                if (productIsValid && productInfo != null) {
                    string productGroupName = productGroup?.DN;
                    string productInfoProductGroupName = productInfo.ProductGroupNr.DN;
                    productIsValid = productGroupName == productInfoProductGroupName;
                    productIsValid = productIsValid && (productId != null || productInfo.IsPrescribable);
                }

                if (!productIsValid) {
                    reasons.Add(new OutdatedFestRecordWarning.HandelsvareOutdatedReason(vibItem.PrescriptionName));
                } else if (productInfo == null) {
                    warnings.Add(new ProductCodeNotFoundInFest());
                }
            }

            // At most one warning is returned, because the outdated and not-found branches exclude
            // each other.
            if (reasons.Count > 0) warnings.Add(new OutdatedFestRecordWarning(reasons));

            return warnings;
        }

        /// <summary>
        /// Uses the Nr of the first present of MedForbMatr, Naringsmiddel and Brystprotese, in that
        /// order. It returns null when the document or all three are missing.
        /// </summary>
        private string GetProductId(ReseptDokHandelsvare reseptDokHandelsvare) {
            string productId = null;
            if (reseptDokHandelsvare != null) {
                if (reseptDokHandelsvare.MedForbMatr != null) {
                    productId = reseptDokHandelsvare.MedForbMatr.Nr;
                } else if (reseptDokHandelsvare.Naringsmiddel != null) {
                    productId = reseptDokHandelsvare.Naringsmiddel.Nr;
                } else if (reseptDokHandelsvare.Brystprotese != null) {
                    productId = reseptDokHandelsvare.Brystprotese.Nr;
                }
            }
            return productId;
        }
    }
}
