/*
 * Holds plain data: an organization number paired with a client id, and the medication lookup
 * request. FinnLegemidler serializes that request to JSON and XML and copies its FraTidspunkt onto
 * the response.
 */
using System;

namespace FM.Core.Repositories.Kjernejournal
{
    public class OrgNrViewModel
    {
        public string Orgnr { get; set; }
        public string ClientId { get; set; }
    }

    public class FinnLegemidlerRequest
    {
        public string Fnr { get; set; }
        public DateTime FraTidspunkt { get; set; }
        public DateTime Timestamp { get; set; }
        public bool UtvidetOppslag { get; set; }
        public string SamtykkeSperretLegemidler { get; set; }
        public string SamtykkeLasteResepter { get; set; }
    }
}
