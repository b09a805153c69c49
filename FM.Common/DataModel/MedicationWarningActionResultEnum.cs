/*
 * Possible outcomes of acting on a medication warning. Members have implicit values from 0 in
 * declared order, so inserting one shifts the values that follow it. NoAction and None are
 * separate values.
 */
namespace FM.Common.DataModel
{
    public enum MedicationWarningActionResultEnum
    {
        NoAction,
        Renew,
        Import,            
        RenewWithChange,   
        UpdateLib,        
        DoNotUpdateLib,   
        Update,
        UpdateWithChange,   
        StopPrescription,             
        Continue,           
        ImportWithChange,
        Change,
        Accepted,
        LetUserDecide,
        Cancel,
        AcceptToRemoveVibItem,
        UpdateLibPressed,
        ContinueToThePrescriping,
        UpdateLibAndPrescribe,
        RenewAsIs,
        None             
    }
}
