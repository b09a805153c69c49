/*
 * A view model that holds an IContext through two settable properties, UntypedContext and Context.
 */
namespace FM.Client.Framework
{
    public interface IContextAwareViewModel
    {
        IContext UntypedContext { get; set; }
        IContext Context { get; set; }
    }
}
