/*
 * Derives display values for a ReseptDokHandelsvare and exposes them through FibViewer.
 * ReseptHandelsvareViewer takes the item once in its constructor and caches its product group. It
 * then works out category, number, name, reimbursement basis and usage text from that group or
 * from the item's MedForbMatr or Naringsmiddel part. FibViewer builds one such viewer from the
 * resept held by its base class and forwards its properties to it.
 */
using System;
using FM.Common.DataModel.M1;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Framework;

namespace FM.Common.DataModel.Viewer
{
    public class ReseptHandelsvareViewer
    {
        private readonly ReseptDokHandelsvare reseptDokHandelsvare;
        private readonly CodedValue productGroup;

        /// <summary>
        /// The product group decides first: when it has a value, the result is whether its code
        /// starts with the Nib prefix from CodingSystemsHelper. Only without a group does it fall
        /// back to whether the item has a Naringsmiddel part, and a null item gives false.
        /// </summary>
        public bool IsNib
        {
            get
            {
                if (!CodedValue.IsNullOrEmpty(productGroup))
                {
                    // The prefix lookup runs inside a RequestScope that is disposed as soon as the
                    // comparison returns.
                    using (new RequestScope())
                    {
                        return productGroup.V.StartsWith(CodingSystemsHelper.GetInstance().ProductGroup.Nib);
                    }
                }
                return reseptDokHandelsvare != null && reseptDokHandelsvare.Naringsmiddel != null;
            }
        }

        /// <summary>
        /// Same order of checks as IsNib, using the Fib prefix and the MedForbMatr part instead.
        /// </summary>
        public bool IsFib
        {
            get
            {
                if (!CodedValue.IsNullOrEmpty(productGroup))
                {
                    using (new RequestScope())
                    {
                        return productGroup.V.StartsWith(CodingSystemsHelper.GetInstance().ProductGroup.Fib);
                    }
                }
                return reseptDokHandelsvare != null && reseptDokHandelsvare.MedForbMatr != null;
            }
        }

        /// <summary>
        /// PV-542 Vis både MPID og nummer for NPL-varer i Resepttabellen
        /// </summary>
        public string ProductNr
        {
            get
            {
                // MedForbMatr wins over Naringsmiddel when both are set; a null item or neither
                // part gives null, which lets Code fall back to the group code.
                string productNo = null;
                if (reseptDokHandelsvare != null)
                {
                    if (reseptDokHandelsvare.MedForbMatr != null)
                    {
                        productNo = reseptDokHandelsvare.MedForbMatr.Nr;
                    }
                    else if (reseptDokHandelsvare.Naringsmiddel != null)
                    {
                        productNo = reseptDokHandelsvare.Naringsmiddel.Nr;
                    }
                }

                return productNo;
            }
        }

        /// <summary>
        /// PV-542 Vis både MPID og nummer for NPL-varer i Resepttabellen, "Vare"-kolonnen skal vise 'Varenavn' - uansett type vare
        /// </summary>
        public string Name
        {
            get
            {
                // Same precedence as ProductNr, but with neither part it falls back to
                // ProductGroupName, which is null when the group is empty.
                string productName;
                if (reseptDokHandelsvare?.MedForbMatr != null)
                {
                    productName = reseptDokHandelsvare.MedForbMatr.Navn;
                }
                else if (reseptDokHandelsvare?.Naringsmiddel != null)
                {
                    productName = reseptDokHandelsvare.Naringsmiddel.Navn;
                }
                else
                {
                    productName = ProductGroupName;
                }

                return productName;
            }
        }

        /// <summary>
        /// PV-542 Vis både MPID og nummer for NPL-varer i Resepttabellen, "Nr."-kolonnen skal vise 'Number' - uansett type vare
        /// </summary>
        public string Code => ProductNr ?? ProductGroupCode;

        /// <summary>
        /// Gives null rather than a code for an empty group, so Code is null when there is neither
        /// a product number nor a group.
        /// </summary>
        public string ProductGroupCode => CodedValue.IsNullOrEmpty(productGroup) ? null : productGroup.V;

        public string ProductGroupName => CodedValue.IsNullOrEmpty(productGroup) ? null : productGroup.DN;

        public CodedValue ProductGroup => productGroup;

        public CodedValue ReimbursementBasis => (CodedValue)reseptDokHandelsvare?.RefHjemmel;

        /// <summary>
        /// Unlike ReimbursementBasis, a missing item gives an empty string instead of null;
        /// otherwise the coded value is shortened by ReseptViewerBase.MinimizeRefusjonsHjemmel.
        /// </summary>
        public string ReimbursementBasisCode => (reseptDokHandelsvare == null)
            ? string.Empty
            : ReseptViewerBase.MinimizeRefusjonsHjemmel((CodedValue)reseptDokHandelsvare.RefHjemmel);

        public string UsageInstructions
        {
            get
            {
                //Vi skal bare eksponere bruksavsnitt hvis det er endret
                if (reseptDokHandelsvare == null || reseptDokHandelsvare.Bruksveiledning == StringConstants.DefaultBruksveiledning)
                {
                    // A missing item also yields an empty string, never null, the same as text
                    // equal to StringConstants.DefaultBruksveiledning.
                    return string.Empty;
                }

                return reseptDokHandelsvare.Bruksveiledning;
            }
        }

        /// <summary>
        /// Accepts a null item; the product group is then left unset and the item-based properties
        /// check for the null item themselves.
        /// </summary>
        public ReseptHandelsvareViewer(ReseptDokHandelsvare reseptDokHandelsvare)
        {
            this.reseptDokHandelsvare = reseptDokHandelsvare;

            if (reseptDokHandelsvare != null)
            {
                // The group is read and cast once here and kept in the field that all group-based
                // properties use.
                productGroup = (CodedValue)reseptDokHandelsvare.ProdGruppe;
            }
        }
    }

    /// <summary>
    /// Every item-related property is forwarded to one ReseptHandelsvareViewer, so
    /// MedDisposableCode and MedDisposableName keep its number-then-group fallbacks.
    /// </summary>
    public class FibViewer : ReseptViewerBase
    {
        public ReseptHandelsvareViewer HandelsvareViewer { get; private set; }

        public string MedDisposableCode => HandelsvareViewer.Code;
        
        public string MedDisposableName => HandelsvareViewer.Name;

        public string ReimbursementBasisCode => HandelsvareViewer.ReimbursementBasisCode;

        public CodedValue ReimbursementBasis => HandelsvareViewer.ReimbursementBasis;

        public string MedDisposableProductCode => HandelsvareViewer.ProductNr;

        public CodedValue MedDisposableProductGroup => HandelsvareViewer.ProductGroup;

        public string UsageInstructions => HandelsvareViewer.UsageInstructions;

        public FibViewer(VibItem item)
            : base(item)
        {
            ReseptDokHandelsvare handelsvare = null;
            // With no resept from the base, the inner viewer gets null, so HandelsvareViewer is
            // always set after construction and the forwarding properties stay callable.
            if (resept != null)
            {
                handelsvare = resept.ReseptDokHandelsvare;
            }
            HandelsvareViewer = new ReseptHandelsvareViewer(handelsvare);
        }
    }
}
