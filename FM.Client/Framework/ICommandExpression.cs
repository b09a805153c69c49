using System.Linq.Expressions;
using System.Windows.Input;

namespace FM.Client.Framework
{
    /// <summary>
    /// Fluent command builder: When adds a bool property that gates whether the command can
    /// execute, and Is sets the action to run.
    /// </summary>
    public interface ICommandExpression<TViewModel> : ICommand
        where TViewModel : ViewModelBase<TViewModel>
    {
        /// <summary>
        /// Restrict command when property within view model is true
        /// </summary>
        /// <param name="booleanProperty"></param>
        /// <returns></returns>
        ICommandExpression<TViewModel> When(Expression<System.Func<TViewModel, bool>> booleanProperty);

        /// <summary>
        /// Delegate to invoke when the command is executed
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        ICommandExpression<TViewModel> Is(System.Action action);
    }
}
