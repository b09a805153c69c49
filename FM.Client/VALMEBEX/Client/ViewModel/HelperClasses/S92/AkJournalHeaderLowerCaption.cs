/*
 * Empty AkJournalLine subclass; only its type sets this row kind apart.
 */
namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public class AkJournalHeaderLowerCaption : AkJournalLine { }
}
