using System.Windows;
using System.Windows.Controls;
using VALMEBEX.Client.ViewModel.HelperClasses.Common;
using System.Windows.Data;

namespace VALMEBEX.Client.View.HelperClasses
{
    /// <summary>
    /// Provides commands for updating target values and binding elements
    /// </summary>
    public static class TargetUpdater
    {
        /// <summary>
        /// Forces the update of the target on a dependency property tpe ToolTipProperty
        /// </summary>
        /// <param name="sender"></param>
        public static void ForceTargetUpdateOnToolTip(object sender)
        {
            // A non-DependencyObject sender, or one without a ToolTip binding, is silently
            // ignored.
            DependencyObject dep = sender as DependencyObject;

            if (dep != null)
            {
                BindingExpression be = BindingOperations.GetBindingExpression(dep, FrameworkElement.ToolTipProperty);

                if (be != null)
                {
                    // Re-reads the source value so that a tooltip bound to a non-notifying
                    // property shows current data.
                    be.UpdateTarget();
                }
            }
        }
    }
}
