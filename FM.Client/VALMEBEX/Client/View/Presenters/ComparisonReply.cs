/*
 * The four outcomes a user can give in the draft-versus-prescription comparison dialog.
 */
namespace VALMEBEX.Client.View.Presenters
{
    public enum ComparisonReply
    {
        Accepted,

        AcceptedWithChange,

        Rejected,

        Cancelled
    }
}
