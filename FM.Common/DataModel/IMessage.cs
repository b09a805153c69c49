namespace FM.Common.DataModel
{
    /// <summary>
    /// Marks a message document type (M1, M95, M96, AppRec, MsgHead, ...) so the message pipeline and its
    /// handlers can take it; it has no members.
    /// </summary>
    public interface IMessage
    {
    }
}
