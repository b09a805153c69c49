using System.ComponentModel;

namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Enum for the source of the SfmTask class
    /// </summary>
    public enum SfmTaskScource
    {
        /// <summary>
        /// RF
        /// </summary>
        [Description("RF")]
        RF,

        /// <summary>
        /// KJ
        /// </summary>
        [Description("KJ")]
        KJ
    }
}
