namespace FM.Client.Framework
{
    /// <summary>
    /// Lets the framework tell a view model whether its view currently has focus.
    /// </summary>
    public interface IViewModel
    {
        /// <summary>
        /// True  whiles the view model is displayed in a modeeditor or other focus-garbing
        /// way. False otherwise. Main ViewModels set this to 1st. VM on adding to the VM tree
        /// and removal when replaced or removed.
        /// </summary>
        bool IsViewActive { get; set; }
    }
}
