namespace FM.HelperClasses
{
    /// <summary>
    /// Tells which of a message id and a document id were new when the pair was added to an id set.
    /// None: nothing new (both known, or the message id blank and the document id known).
    /// </summary>
    public enum AddIdInfo
    {
        None,
        DocIdOnly,
        MsgIdOnly,
        Both
    }
}
