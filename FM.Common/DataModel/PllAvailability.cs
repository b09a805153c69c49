/*
 * Availability settings for PLL; Disabled, None, No and Unavailable are separate values.
 */
namespace FM.Common.DataModel
{
    public enum PllAvailability
    {
        Disabled,
        User,
        All,
        None,
        UserConfigurable,
        Inactive,
        NoAvailability,
        Eresept,
        PllAlwaysUse,
        No,
        Required,
        Optional,
        Unavailable
    }
}
