/*
 * Fetches an M30 XDocument from an endpoint, given an optional last update time and an incremental
 * flag.
 */
using System;
using System.Xml.Linq;

namespace FM.Core.Repositories
{
    public interface IFestWebService
    {
        string Url { get; set; }

        XDocument ProcessM30(DateTime? lastUpdated, string endpointAddress, bool incrementalUpdate);
    }
}
