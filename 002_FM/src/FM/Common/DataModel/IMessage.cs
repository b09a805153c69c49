namespace FM.Common.DataModel
{
    /// <summary>
    /// Marks the typed root of a message (M1, M25, AppRec, MsgHead, ...) so the message pipeline and
    /// its handlers can take any of them.
    /// </summary>
    public interface IMessage
    {
    }
}
