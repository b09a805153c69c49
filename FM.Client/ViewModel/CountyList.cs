/*
 * Exposes the municipal coding system's entries as a list of CS values for the view model. Each
 * entry keeps only its V and DN.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using static FM.Common.DataModel.CodingSystems;
using CS = FM.Common.DataModel.Stds.CS;

namespace FM.Client.ViewModel
{
    public static class CountyList
    {
        public static IEnumerable<CS> GetListOfCounties
        {
            get
            {
                // The query is deferred, so each enumeration rereads MunicipalCodes.All and
                // creates new CS objects.
                return from type in MunicipalCodes.All
                       select new CS { V = type.V, DN = type.DN };
            }
        }
    }
}
