namespace FM.Common.DataModel
{
    public enum DeliveryModes
    {
        Undefined,
        Dosett,
        Multidose,
        NeitherPlo,
        NeitherPatient,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        OnDemand,
        SubcutaneousInjection,
        IntramuscularInjection,
        IntradermalInjection,
        PerOral,
        ORIGINAL_PACK,
        CROSS_DOSE_PACK,
        NO_VALUE,
        PRESCRIPTION,
        COMPOUNDED,
    }
}
