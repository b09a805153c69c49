namespace FM.Client.Framework
{
    // The answers IMessageBoxPresenter's Show... methods give back: the index of the pressed button
    // in the IMessageBoxButtons passed in, under the names the callers compare them with.

    /// <summary>
    /// Button indexes (callers cast them: (int)MessageBoxButton.Button1).
    /// </summary>
    public enum MessageBoxButton
    {
        Button1 = 0,
        Button2 = 1
    }

    /// <summary>
    /// Button indexes compared directly with the answer.
    /// </summary>
    public static class MessageBoxAction
    {
        public const int Button1 = 0;
    }

    /// <summary>
    /// The first button's index (compared directly with the answer).
    /// </summary>
    public static class MessageBoxResult
    {
        public const int First = 0;
    }

    /// <summary>
    /// The first button's index (compared directly with the answer).
    /// </summary>
    public static class MessageBoxOptions
    {
        public const int First = 0;
    }
}
