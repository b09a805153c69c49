/*
 * Replaces the medication on a prescription. All four medication slots are cleared, then the slot
 * matching the new item's medication type is filled from that item's prescription instance. The
 * same prescription object is returned.
 */
using System;
using VALMEBEX.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

using Forskrivning = FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning;
using FM.Common.Utilities;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;

namespace VALMEBEX.Common.Utilities
{
    public class UpdateLegemiddel : IUpdateLegemiddel
    {
        public Forskrivning UpdateLegemiddelInstance(Forskrivning forskrivning, ILegemiddel newLegemiddel, IWcfMedicationService wcfMedicationService)
        {
            if (newLegemiddel == null)
            {
                throw new ArgumentNullException(paramName: "newLegemiddel", message: "Must have a value.");
            }

            // Because the slots are cleared first, a throw from the unknown-type branch leaves the
            // prescription with no medication set.
            forskrivning.LegemiddelMerkevare = null;
            forskrivning.LegemiddelVirkestoff = null;
            forskrivning.Legemiddelpakning = null;
            forskrivning.Legemiddelblanding = null;

            switch (newLegemiddel.MedicationType)
            {
                case MedicationType.Merkevare:
                // Free-text items are stored as brand-name entries, so they must be
                // LegemiddelMerkevare instances or the cast throws.
                case MedicationType.FreeText:
                    var merkevare = (LegemiddelMerkevare)newLegemiddel;
                    forskrivning.LegemiddelMerkevare = merkevare.GetInstanceForResept();
                    break;
                case MedicationType.Virkestoff:
                    var virkestoff = (LegemiddelVirkestoff)newLegemiddel;
                    forskrivning.LegemiddelVirkestoff = virkestoff.GetInstanceForResept();
                    break;
                case MedicationType.Pakning:
                    var pakning = (Legemiddelpakning)newLegemiddel;
                    // Only packages need the medication service to build their prescription
                    // instance.
                    forskrivning.Legemiddelpakning = pakning.GetInstanceForResept(wcfMedicationService);
                    break;
                default:
                    // Other types are rejected, so Legemiddelblanding stays null after every
                    // successful call.
                    throw new ArgumentException(message: string.Format("Must be of type LegemiddelMerkevare, LegemiddelVirkestoff, Legemiddelpakning but was {0}", newLegemiddel.GetType().Name), paramName: "newLegemiddel");
            }
            return forskrivning;
        }
    }
}
