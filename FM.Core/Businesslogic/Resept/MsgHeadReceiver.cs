/*
 * Chooses the receiver when a MsgHead is built ready for signing: Rf or Helfo.
 */
namespace FM.Core.Businesslogic.Resept
{
    public enum MsgHeadReceiver
    {
        Rf,
        Helfo
    }
}
