/*
 * Declares one call that builds an ExternalSamstemmingResult from M25 items, M96 VibItems, a
 * patient, reference numbers and a load flag.
 */
using FM.Common.DataModel;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IProvideExternalSamstemmingList
    {
        ExternalSamstemmingResult GetList(List<SamstemmingItem> itemsFromM25, IList<VibItem> vibItemsFromM96, PatientItem patient, IList<string> refNumbers, bool loadPersistedPrescriptions);
    }
}
