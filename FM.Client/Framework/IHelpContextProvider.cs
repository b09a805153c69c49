namespace FM.Client.Framework
{
    public interface IHelpContextProvider
    {
        /// <summary>
        /// Provides current help view to display in the help viewer.
        /// </summary>
        int HelpContext
        {
            // Returns one of the HelpContexts constants.
            get;
        }
    }
}
