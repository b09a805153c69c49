/*
 * Exposes the healthcare professional type code list as new CS objects that carry only each
 * entry's V and DN. The query is lazy, so every enumeration builds fresh objects.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Stds;
using CS = FM.Common.DataModel.Stds.CS;


namespace FM.Client.ViewModel
{

    /// <summary>
    /// Get del list of return values.
    /// </summary>
    public static class HealthcareProfTypeList
    {
        public static IEnumerable<CS> GetListOfTypes
        {
            get
            {
                return CodingSystems.TypeHealthcareProfessional.All.Select(type => new CS {V = type.V, DN = type.DN});
            }
        }

      
    }
}
