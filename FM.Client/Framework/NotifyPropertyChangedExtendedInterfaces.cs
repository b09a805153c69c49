using System;
using System.Linq.Expressions;

namespace FM.Client.Framework
{
    /// <summary>
    /// Encapsulates the ExecuteNow and callback result for callbacks performed with
    /// the INotifyPropertyChangedExt interface
    /// </summary>
    public interface IPropertyChangeExpression
    {
        /// <summary>
        /// If used, .Is(...)|.Now() must be called last in the chain.
        /// If neither .Is(..) nor .Now() is called, the registered callback is
        /// not called
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        IPropertyChangeExpression Is(Action action);
        /// <summary>
        /// Indicates that the (optional) callback is executed delayed the specified
        /// amount of time. Neither Is(..) or Now() need to be called. This is OK - the callback
        /// is fire and forget.
        /// 
        /// If neither .Is(..) nor .Now() is called, the registered callback is
        /// not called
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        IPropertyChangeExpression DelayedBy(TimeSpan timeSpan);
        /// <summary>
        /// The INotifyPropertyChangedExt.CallbackFor shouldn't execute
        /// the callback (and chain expression). This method forces to callback chain to 
        /// execute now.
        /// Should be called at the end of the expression generating call
        /// </summary>
        /// <returns></returns>
        IPropertyChangeExpression ExecuteNow();
    }

    /// <summary>
    /// Should be implemented by all ViewModels. Used to allow the
    /// model to easily be re-based to another "level".
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface INotifyPropertyChangedExt<T> : INotifyPropertyChangedExt
        where T : INotifyPropertyChangedExt<T>
    {
        /// <summary>
        /// Deklarerer en eiendom som vil øve innvirking på den eiendomen som 
        /// er identifisert av den medfølgende uttrykket, og tilordner også delegaten
        /// som brukes til å skaffe den tvungne egenskapen når den som trigger
        /// eiendommen endringer.
        /// 
        /// Call ExecuteNow() on return to trigger the callback immediately.
        /// </summary>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        IPropertyChangeExpression CallbackFor<TProperty>(Expression<Func<T, TProperty>> expression);
    }
}
