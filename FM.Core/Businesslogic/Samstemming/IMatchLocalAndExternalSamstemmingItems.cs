/*
 * Declares one call that pairs local and external SamstemmingItem lists for a patient into
 * SamstemmingLibPair results, using three flags.
 */
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IMatchLocalAndExternalSamstemmingItems
    {
        List<SamstemmingLibPair> Match(Guid patientId, List<SamstemmingItem> local, List<SamstemmingItem> external, bool isLibResponsible, bool hasPatientDischarge, bool isPllRegistered);
    }
}
