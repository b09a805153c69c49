/*
 * Declares a data-contract id filter keyed by strings that passes its FilterName constant to the
 * IdFilterBase constructor, and also defines a WithoutLibAnsvarligLegeId constant.
 */
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi.DynamicReports
{
    [DataContract]
    public class LibAnsvarligLegeFilterInfo : IdFilterBase<string>
    {
        public const string FilterName = "LibAnsvarligLegeFilter";
        public const string WithoutLibAnsvarligLegeId = "NoLibAnsvarligLegeId";

        public LibAnsvarligLegeFilterInfo() : base(FilterName) { }
    }
}
