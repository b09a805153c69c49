/*
 * Empty abstract base that every journal row type in these files derives from.
 */
namespace VALMEBEX.Client.ViewModel.HelperClasses.S92
{
    public abstract class AkJournalLine { }
}
