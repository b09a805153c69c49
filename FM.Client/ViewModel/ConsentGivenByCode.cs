namespace FM.Client.ViewModel
{
    /// <summary>
    /// A choice in the list of who gave the patient's consent (C08), as the institution has
    /// configured them; code -1 with no description is the "not chosen" entry.
    /// </summary>
    public class ConsentGivenByCode
    {
        public ConsentGivenByCode(int code, string description, bool isDefault)
        {
            Code = code;
            Description = description;
            IsDefault = isDefault;
        }

        public int Code { get; }

        public string Description { get; }

        public bool IsDefault { get; }

        public override string ToString()
        {
            return Description ?? string.Empty;
        }
    }
}
