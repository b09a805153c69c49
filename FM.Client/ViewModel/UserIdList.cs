/*
 * Exposes each identity type as a new CV with V and DN copied and S set to one fixed code system
 * identifier. The query is lazy, so every enumeration builds new objects, and all of them carry
 * the same S.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Stds;
using CV = FM.Common.DataModel.Stds.CV;


namespace FM.Client.ViewModel
{

    /// <summary>
    /// Get del list of return values.
    /// </summary>
    public static class UserIdList
    {
        public static IEnumerable<CV> GetListOfIds
        {
            get
            {
                return CodingSystems.Identity.AllIdentities.Select(type =>
                    new CV
                    {
                        V = type.V, DN = type.DN,
                        S = "2.16.578.1.12.4.1.1.8116"
                    });
            }
        }
    }
}
