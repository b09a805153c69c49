/*
 * Adapts one prescribed drug item to the IVibItemViewer shape used by the prescription report,
 * mostly by forwarding to a LibViewer built from the same item. The constructor hands the item to
 * the base class and wraps it in that LibViewer, and most properties are one-line reads of it.
 * Reimbursement type, reason and producer instead read the item's prescription document directly.
 * Producer also uses the injected mapper to turn a package into brand items, so the mapper is only
 * needed on that path.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;

namespace FM.Core.AppServer.ReseptReport
{
    public class LibViewerWraper : VibItemViewerBase, IVibItemViewer
    {
        private readonly ILegemiddelMapper legemiddelMapper;
        /// <summary>
        /// Created once per wrapper from the same VibItem given to the base, so the pass-through
        /// properties and the document-reading ones describe the same prescription.
        /// </summary>
        private readonly LibViewer libViewer;

        public LibViewerWraper(IUserInformation userInformation, IUserRepository userRepository, ICheckUserRoles checkUserRoles, ILegemiddelMapper legemiddelMapper, VibItem vibItem)
            : base(userInformation, checkUserRoles, userRepository, vibItem)
        {
            this.legemiddelMapper = legemiddelMapper;
            this.libViewer = new LibViewer(vibItem);
        }

        public string Name
        {
            get { return this.libViewer.NavnFormStyrke; }
        }

        public override string Amount
        {
            get { return this.libViewer.Amount.ToString(); }
        }

        public override string PackageSize
        {
            get { return this.libViewer.PackageSize; }
        }

        public override string Dssn
        {
            get { return this.libViewer.Dssn; }
        }

        public override bool CanDoGenericSubstitution
        {
            get { return this.libViewer.CanGenericSubstitute; }
        }

        public override string Indication
        {
            get { return this.libViewer.Indication; }
        }

        public override string Application
        {
            get { return this.libViewer.Bruksomrade; }
        }

        public override int ReIteration
        {
            get { return this.libViewer.Reiterasjon; }
        }

        public override string Unit
        {
            get { return this.libViewer.AmountUnit; }
        }

        public CodedValue ReimbursementBasis
        {
            get { return this.libViewer.Refusjonshjemmel; }
        }

        public string ReimbursementCode
        {
            get { return this.libViewer.RefusjonKode; }
        }

        /// <summary>
        /// Chosen from the code system of the reimbursement code. A missing code or system gives
        /// NotApplicable, either of the two listed systems gives ICD, and any other system,
        /// including an empty string, gives ICPC.
        /// </summary>
        public override ReimbursementKodeverkType ReimbursementType
        {
            get
            {
                CV kodeverk = this.VibItem.Prescription.ReseptDokLegemiddel.RefKode;
                if (kodeverk == null || kodeverk.S == null)
                {
                    return ReimbursementKodeverkType.NotApplicable;
                }
                if (kodeverk.S == "2.16.578.1.12.4.1.1.7110" || kodeverk.S == "2.16.578.1.12.4.1.1.7435")
                {
                    return ReimbursementKodeverkType.ICD;
                }
                return ReimbursementKodeverkType.ICPC;
            }
        }

        public override string ActiveIngredients
        {
            get { return this.libViewer.Virkestoff; }
        }

        public override string UsageText
        {
            get { return this.libViewer.BrukText; }
        }

        /// <summary>
        /// Returns an empty string when the prescription has no LegemiddelUtenMt part; otherwise
        /// returns its Begrunnelse as stored.
        /// </summary>
        public override string Reason
        {
            get
            {
                if (this.VibItem.Prescription.ReseptDokLegemiddel.LegemiddelUtenMt == null)
                {
                    return string.Empty;
                }
                return this.VibItem.Prescription.ReseptDokLegemiddel.LegemiddelUtenMt.Begrunnelse;
            }
        }

        /// <summary>
        /// The brand-item check runs first, so an item flagged as both brand and package is
        /// resolved as a brand. An item that is neither, or whose lookup finds no single producer,
        /// or whose result is whitespace, falls back to StringConstants.ProducerUnkown.
        /// </summary>
        public override string Producer
        {
            get
            {
                string produsent = string.Empty;
                if (this.libViewer.IsMerkevare)
                {
                    LegemiddelMerkevare legemiddelMerkevare = this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;
                    produsent = GetProductProducerInfo(new List<LegemiddelMerkevare> { legemiddelMerkevare });
                }
                else if (this.libViewer.IsPakning)
                {
                    var p = this.VibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning;
                    // The mapper returns wrapper objects for the package; the next line takes the
                    // LegemiddelMerkevare out of each so the same helper can handle both paths.
                    var lm = this.legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(p, true);
                    List<LegemiddelMerkevare> merkevares = lm.Select(legemiddelMerkevare => legemiddelMerkevare.LegemiddelMerkevare).ToList();
                    produsent = GetProductProducerInfo(merkevares);
                }
                if (!string.IsNullOrWhiteSpace(produsent))
                {
                    return produsent;
                }

                return StringConstants.ProducerUnkown;
            }
        }

        /// <summary>
        /// Returns a producer only when it is unambiguous. Brand items with no ProduktInfo or
        /// Produsent are skipped, and the rest are de-duplicated with the default ordinal,
        /// case-sensitive string comparison. For example, producers "A" and "A" give "A", "A" and
        /// "B" give an empty string, "A" and "a" also give an empty string, and no producers at all
        /// give an empty string.
        /// </summary>
        private string GetProductProducerInfo(IEnumerable<LegemiddelMerkevare> merkevares)
        {
            string produsent = string.Empty;
            IEnumerable<string> prod = merkevares.Where(merkevare => merkevare.ProduktInfo != null && merkevare.ProduktInfo.Produsent != null).Select(merkevare => merkevare.ProduktInfo.Produsent).ToList().Distinct();
            if (prod.Count() == 1)
            {
                produsent = prod.First();
            }
            return produsent;
        }

        public override bool IsLegemiddelpakning
        {
            get { return this.libViewer.IsPakning; }
        }

        public override bool IsLegemiddelMerkevare
        {
            get { return this.libViewer.IsMerkevare; }
        }

        public override bool IsLegemiddelVirkestoff
        {
            get { return this.libViewer.IsVirkestoff; }
        }

        public override bool IsLegemiddelblanding
        {
            get { return this.libViewer.IsPreparation; }
        }

        public override bool IsFreeText
        {
            get { return this.libViewer.IsFreeText; }
        }

        public override CodedString PrescriptionGroup
        {
            get { return this.libViewer.PrescriptionGroup; }
        }

        /// <summary>
        /// Taken from LibViewer's flag, while Reason checks LegemiddelUtenMt on the document
        /// directly, so the two are read from different sources.
        /// </summary>
        public override bool HasSlvApplication
        {
            get { return this.libViewer.HasLegemiddelUtenMt; }
        }
    }
}
