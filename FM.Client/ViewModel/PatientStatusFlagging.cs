namespace FM.Client.ViewModel
{
    /// <summary>
    /// One status line in the patient banner (S29), e.g. multidose or M8 registration: its text,
    /// whether it is an allowed/positive state, and whether it is shown as an alert.
    /// </summary>
    public class PatientStatusFlagging
    {
        public string Text { get; set; }

        public bool HasBeenAllowed { get; set; }

        public bool ShowAlert { get; set; }
    }
}
