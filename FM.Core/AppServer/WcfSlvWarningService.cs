/*
 * Exposes SLV warnings from `ISlvChecker` to service callers as raw `XElement`s. Most methods pass
 * straight through to the checker and unwrap each typed result through `Untyped`.
 * `GetVarselSlvForVibItem` chooses one of these lookups from the item's kind. It casts the
 * returned elements back to `OppfVarselSlv`, collects them, and unwraps them again.
 * `GetSlvWarningsForHandelsvare` and `GetPrescriptionIdsThatHaveSlvWarnings` return the checker's
 * own types instead of elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using FM.Core.Businesslogic.MedicationWarningCheckers;
using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;
using NibViewer = VALMEBEX.Common.DataModel.Viewer.NibViewer;

namespace FM.Core.AppServer
{
    public class WcfSlvWarningService : IWcfSlvWarningService
    {
        private readonly ISlvChecker slvChecker;

        public WcfSlvWarningService(ISlvChecker slvChecker)
        {
            this.slvChecker = slvChecker;
        }

        public IList<XElement> GetVarselSlvForVibItem(VibItem vibItem)
        {
            var varselSlv = new List<OppfVarselSlv>();

            // The checks run in order and the first match wins. For example, a Lib item that is
            // both a brand item and a package is looked up by brand id only. A Lib item matching
            // none of the cases adds nothing.
            if (vibItem.IsLib)
            {
                var libViewer = new LibViewer(vibItem);
                if (libViewer.IsMerkevare)
                {
                    // The lookups return `XElement`s. The cast turns each one back into an
                    // `OppfVarselSlv` so the list can be unwrapped uniformly at the end.
                    varselSlv.AddRange(GetVarselSlvByLegemiddelMerkevareId(libViewer.Id).Select(w => (OppfVarselSlv)w));
                }
                else if (libViewer.IsPakning)
                {
                    varselSlv.AddRange(GetVarselSlvByLegemiddelPakning(libViewer.Id).Select(w => (OppfVarselSlv)w));
                }
                else if (libViewer.IsVirkestoff)
                {
                    varselSlv.AddRange(GetVarselSlvByLegemiddelVirkestoffId(libViewer.Id).Select(w => (OppfVarselSlv)w));
                }
                else if (!libViewer.IsFreeText && libViewer.IsPreparation && !string.IsNullOrEmpty(libViewer.Id))
                {
                    // Preparations are keyed by `Guid`. A non-empty Id that is not in `Guid`
                    // format throws `FormatException` from the `Guid` constructor.
                    varselSlv.AddRange(GetVarselSlvByLegemiddelBlanding(new Guid(libViewer.Id)).Select(w => (OppfVarselSlv)w));
                }
            }
            else if (vibItem.IsFib || vibItem.IsNib)
            {
                // A Nib item yields its own trade-item viewer. The next line replaces it with the
                // Fib viewer when the item is Fib, so an item flagged as both is treated as Fib.
                ReseptHandelsvareViewer handelsvareViewer = vibItem.IsNib ? new NibViewer(vibItem).HandelsvareViewer : new ReseptHandelsvareViewer((ReseptDokHandelsvare)null);
                handelsvareViewer = vibItem.IsFib ? new FibViewer(vibItem).HandelsvareViewer : handelsvareViewer;

                // The lookup uses both the product number and the reimbursement group code of the
                // chosen viewer.
                varselSlv.AddRange(GetVarselSlvByHandelsvareAndRefusjonsGruppe(handelsvareViewer.ProductNr, handelsvareViewer.ProductGroupCode).Select(w => (OppfVarselSlv)w));
            }

            // An item that is neither Lib, Fib nor Nib returns an empty list, not null.
            return varselSlv.Select(notification => notification.Untyped).ToList();
        }

        public IList<XElement> GetVarselSlvByLegemiddelMerkevareId(string id)
        {
            return slvChecker.GetVarselSlvByLegemiddelMerkevareId(id).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVarselSlvByLegemiddelVirkestoffId(string id)
        {
            return slvChecker.GetVarselSlvByLegemiddelVirkestoffId(id).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVarselSlvByLegemiddelPakning(string id)
        {
            return slvChecker.GetVarselSlvByLegemiddelPakning(id).Select(x => x.Untyped).ToList();
        }

        public IList<SlvWarning> GetSlvWarningsForHandelsvare(string vareNr)
        {
            // Returns `SlvWarning` objects rather than `XElement`s. The identity `Select` only
            // copies the checker's result into a new list.
            return slvChecker.GetSlvWarningsForHandelsvare(vareNr).Select(x => x).ToList();
        }

        public IList<XElement> GetVarselSlvByRefusjonsGruppe(string id)
        {
            return slvChecker.GetVarselSlvByRefusjonsGruppe(id).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVarselSlvByHandelsvareAndRefusjonsGruppe(string varenummer, string refusjonsGruppeNr)
        {
            return slvChecker.GetVarselSlvByHandelsvareAndRefusjonsGruppe(varenummer, refusjonsGruppeNr).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVarselSlvByLegemiddelBlanding(Guid preparationId)
        {
            return slvChecker.GetVarselSlvByLegemiddelBlanding(preparationId).Select(x => x.Untyped).ToList();
        }
        
        /// <summary>
        /// Returns the checker's list as is, without copying it.
        /// </summary>
        public IList<string> GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems)
        {
            return slvChecker.GetPrescriptionIdsThatHaveSlvWarnings(libItems);
        }
    }
}
