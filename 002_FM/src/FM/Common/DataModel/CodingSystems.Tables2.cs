using System.Collections.Generic;
using System.Linq;

namespace FM.Common.DataModel
{
    /// <summary>
    /// More code tables the callers name that no part holds (members the callers use only). Where the
    /// code shows no code value, the values are numbered in the order the members are declared (said at
    /// each table).
    /// </summary>
    public partial class CodingSystems
    {
        /// <summary>
        /// Values a cave (allergy) sent to the EPJ gets where the register gives none: the ATC code of a
        /// brand whose ATC is unknown (code system ATC, 7180; empty code, as the source gives none).
        /// </summary>
        public static class CaveDefaultValues
        {
            public static CodedValue DefaultATC => new CodedValue { S = FM.Common.DataModel.AtcCodes.oid, V = string.Empty, DN = UnknownCode };
        }

        /// <summary>
        /// Group of a FEST condition (Vilkar.Gruppe). ASSUMPTION: the OID (FEST's "gruppe vilkår" list) and
        /// the code value are not in the sources; value numbered in declared order.
        /// </summary>
        public static class ConditionGroup
        {
            public const string Oid = "2.16.578.1.12.4.1.1.7425";
            public static CodedValue Refusjon => new CodedValue { S = Oid, V = "1", DN = "Refusjon" };
        }
    }
}
