/*
 * Exposes the telecom code list as freshly built CS objects that hold only each entry's V and DN.
 * The lazy query runs again, creating new objects, on every enumeration.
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
    public static class TelecomList
    {
        public static IEnumerable<CS> GetListTelecom
        {
            get
            {
                return CodingSystems.TeleCom.All.Select(type => new CS {V = type.V, DN = type.DN});
            }
        }

      
    }
}
