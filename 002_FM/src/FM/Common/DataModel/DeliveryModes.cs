namespace FM.Common.DataModel
{
    public enum DeliveryModes
    {
        Undefined,
        Dosett,
        Multidose,
        NeitherPlo,
        NeitherPatient
    }
}
