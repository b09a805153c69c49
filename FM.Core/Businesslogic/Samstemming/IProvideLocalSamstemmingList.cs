using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Fetches local samstemming items from the database
    /// </summary>
    public interface IProvideLocalSamstemmingList
    {
        List<SamstemmingItem> GetList(Guid patientId);
    }
}
