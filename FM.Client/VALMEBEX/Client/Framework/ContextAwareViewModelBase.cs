/*
 * A view-model base that holds an IContext and exposes it both typed and through the
 * IContextAwareViewModel interface. Each set notifies bindings and then hands the old and new
 * values to an overridable hook.
 */
using FM.Client.Framework;
namespace VALMEBEX.Client.Framework
{
    public class ContextAwareViewModelBase<T> : ViewModelBase<T>, IContextAwareViewModel where T : ContextAwareViewModelBase<T>
    {
        private IContext context;

        IContext IContextAwareViewModel.UntypedContext
        {
            get
            {
                return Context;
            }
            set
            {
                Context = value;
            }
        }

        public IContext Context
        {
            get { return context; }
            set
            {
                IContext oldValue = context;
                
                context = value;
                
                RaisePropertyChanged(x => x.Context);
                
                // This runs after the change notification, even when the same context is assigned
                // again.
                OnContextChanged(oldValue, context);
            }
        }

        protected virtual void OnContextChanged(IContext oldValue, IContext newValue)
        {
        }
    }
}
