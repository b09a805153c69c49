namespace FM.Client.Framework
{
    /// <summary>
    /// Interface for manager that supports user help. The manager is responsible for helping
    /// user within a module, and, if required, jump to other  helps in other
    /// modules.
    /// </summary>
    public interface IHelpManager
    {
        /// <summary>
        /// Shows the help popup tailored for the current help context
        /// </summary>
        void ShowContextSensitiveHelp();
        /// <summary>
        /// Show the help with the specified index (one of HelpContexts constants)
        /// Use this method to show a non-context sensitive help, e.g. the list of help keys
        /// </summary>
        /// <param name="helpIndex"></param>
        void ShowHelpForIndex(int helpIndex);
    }
}
