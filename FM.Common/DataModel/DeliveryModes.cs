/*
 * A plain enum numbered from zero, so Undefined is the default; Dosett (1) and Dosette (5) are
 * separate values.
 */
namespace FM.Common.DataModel
{
    public enum DeliveryModes
    {
        Undefined,
        Dosett,
        Multidose,
        NeitherPlo,
        NeitherPatient,
        Dosette,
        SubcutaneousInjection,
        IntramuscularInjection,
        IntradermalInjection,
        PerOral,
        ORIGINAL_PACK,
        CROSS_DOSE_PACK,
        NO_VALUE,
        PRESCRIPTION,
        COMPOUNDED,
        OnDemand
    }
}
