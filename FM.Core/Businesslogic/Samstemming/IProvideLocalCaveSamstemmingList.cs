/*
 * Declares one call returning a SamstemmingCaveItem list for a patient id.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IProvideLocalCaveSamstemmingList
    {
        List<SamstemmingCaveItem> GetList(Guid patientId);
    }
}
