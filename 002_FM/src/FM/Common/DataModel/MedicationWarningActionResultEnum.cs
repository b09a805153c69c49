namespace FM.Common.DataModel
{
    /// <summary>
    /// Outcome of the user's choice on a medication warning.
    /// </summary>
    public enum MedicationWarningActionResultEnum
    {
        /// <summary>
        /// Zero value; an unset result means nothing is done.
        /// </summary>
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
        // Members the callers in the other parts name (appended; values follow on in declared order).
        AcceptToRemoveVibItem,
        UpdateLibPressed,
        ContinueToThePrescriping,
        UpdateLibAndPrescribe,
        Cancel,
        RenewAsIs,
        WarningsWereHandled,
        WarningId,             
    }
}
