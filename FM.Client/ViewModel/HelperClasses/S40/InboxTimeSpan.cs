namespace FM.Client.ViewModel.HelperClasses.S40
{
    /// <summary>
    /// A choice in the inbox's period list: how many days back to fetch (0 for everything) and the
    /// text shown for it.
    /// </summary>
    public class InboxTimeSpan
    {
        public int Days { get; set; }

        public string Description { get; set; }
    }
}
