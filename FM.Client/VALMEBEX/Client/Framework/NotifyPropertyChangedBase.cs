using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Threading;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Provides a base implementation of the INotifyPropertyChangedExt interface
    /// </summary>
    /// <typeparam name="T">The type of class being notified (i.e. the child)</typeparam>
    public abstract class NotifyPropertyChangedBase<T> : INotifyPropertyChangedExt<T>
        where T : NotifyPropertyChangedBase<T>
    {
        /// <summary>
        /// The property changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A dictionary of property information for each property
        /// </summary>
        private readonly IDictionary<string, PInfo> propertyInfo = new Dictionary<string, PInfo>();

        /// <summary>
        /// Static property getters
        /// </summary>
        protected static readonly Dictionary<string, Func<T, object>> PropertyGetters = typeof(T).GetProperties()
            .Where(p => p.GetGetMethod() != null && !p.GetGetMethod().IsStatic && p.GetIndexParameters().Length == 0)
            .ToDictionary(p => p.Name, GetValueGetter);

        /// <summary>
        /// Gets a compiled Func{,} to get the value of a property
        /// </summary>
        /// <param name="property">The property info to create a getter for.</param>
        /// <returns>A compiled getter for that property</returns>
        private static Func<T, object> GetValueGetter(PropertyInfo property)
        {
            var outerParam = Expression.Parameter(typeof(T), "i");
            // TypeAs boxes value-type properties so every getter returns object.
            var getterExpr = Expression.TypeAs(Expression.Property(outerParam, property), typeof(object));
            var getter = Expression.Lambda(getterExpr, outerParam).Compile();
            return (Func<T, object>)getter;
        }

        /// <summary>
        /// Gets a list of properties in the object model
        /// </summary>
        public IEnumerable<string> ModelPropertyNames
        {
            get { return PropertyGetters.Select(item => item.Key); }
        }

        /// <summary>
        /// Begins a fluent property callback.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="expression">The expression representing the property name.</param>
        /// <returns>The callback.</returns>
        public IPropertyChangeExpression CallbackFor<TProperty>(Expression<Func<T, TProperty>> expression)
        {
            // Each call adds a new expression; registering the same callback twice makes it run
            // twice.
            var propertyName = GetPropertyName(expression);
            var info = GetPropertyInfo(propertyName);
            var expr = new PropertyChangeExpression();
            info.ChangeExpressions.Add(expr);
            return expr;
        }

        /// <summary>
        /// Raises the property changed event using a lambda expression to specify the property name
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="expression">The expression representing the property name.</param>
        protected virtual void RaisePropertyChanged<TProperty>(Expression<Func<T, TProperty>> expression)
        {
            RaisePropertyChanged(GetPropertyName(expression));
        }

        /// <summary>
        /// Raises the property changed event for a property named by a parameterless lambda
        /// (() => Property), the form the view models use.
        /// </summary>
        protected void RaisePropertyChanged<TProperty>(Expression<Func<TProperty>> expression)
        {
            RaisePropertyChanged(((MemberExpression)expression.Body).Member.Name);
        }

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            // Raising a name with no callbacks creates an empty entry for it.
            foreach (var expr in GetPropertyInfo(propertyName).ChangeExpressions)
            {
                expr.Trigger();
            }
        }

        /// <summary>
        /// Gets the name of the property using the specified expression.
        /// </summary>
        /// <typeparam name="TProperty">The type of the property.</typeparam>
        /// <param name="expression">The expression.</param>
        /// <returns>The name of the property.</returns>
        protected static string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> expression)
        {
            var lambdaExpression = expression as LambdaExpression;
            if (lambdaExpression != null)
            {
                MemberExpression memberExpression;

                // Value-type properties appear wrapped in Convert when the lambda returns object,
                // so the conversion is unwrapped.
                if (lambdaExpression.Body is UnaryExpression && lambdaExpression.Body.NodeType == ExpressionType.Convert)
                {
                    var unaryExpression = lambdaExpression.Body as UnaryExpression;
                    memberExpression = unaryExpression.Operand as MemberExpression;
                }
                else
                {
                    memberExpression = lambdaExpression.Body as MemberExpression;
                }

                if (memberExpression != null)
                {
                    // Only the last member is used, so x => x.A.B yields B.
                    return memberExpression.Member.Name;
                }
            }

            throw new ArgumentException("Must be a LambdaExpression (e.g. x => x.Name)", "expression");
        }

        /// <summary>
        /// Gets the information for an individual property
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Information associated with the named property and creates the information if it does not exist</returns>
        protected PInfo GetPropertyInfo(string propertyName)
        {
            PInfo info;
            if (!this.propertyInfo.TryGetValue(propertyName, out info))
            {
                info = new PInfo();
                this.propertyInfo.Add(propertyName, info);
            }

            return info;
        }

        /// <summary>
        /// Property info class
        /// </summary>
        protected class PInfo
        {
            public IList<PropertyChangeExpression> ChangeExpressions { get; private set; }

            public IList<PropertyRuleExpression> RuleExpressions { get; private set; }

            public PInfo()
            {
                ChangeExpressions = new List<PropertyChangeExpression>();
                RuleExpressions = new List<PropertyRuleExpression>();
            }
        }

        /// <summary>
        /// A fluent class for property change callbacks.
        /// </summary>
        protected class PropertyChangeExpression : IPropertyChangeExpression
        {
            private IList<Action> Actions { get; set; }
            private DispatcherTimer Timer { get; set; }

            public PropertyChangeExpression()
            {
                Actions = new List<Action>();
            }

            public IPropertyChangeExpression Is(Action action)
            {
                Actions.Add(action);
                return this;
            }

            public IPropertyChangeExpression DelayedBy(TimeSpan timeSpan)
            {
                // The timer belongs to the calling thread's dispatcher, so DelayedBy should be
                // called on the UI thread.
                Timer = new DispatcherTimer(
                    timeSpan,
                    DispatcherPriority.Normal,
                    OnTimer,
                    Dispatcher.CurrentDispatcher) { IsEnabled = false };
                return this;
            }

            public IPropertyChangeExpression ExecuteNow()
            {
                TriggerInternal();
                return this;
            }

            public void Trigger()
            {
                if (Timer != null)
                {
                    // Restarting on each trigger debounces: actions run once the delay passes with
                    // no further changes.
                    Timer.Stop();
                    Timer.Start();
                }
                else
                {
                    TriggerInternal();
                }
            }

            private void OnTimer(object sender, EventArgs e)
            {
                // Stopped first so a single burst of changes runs the actions only once.
                Timer.Stop();
                TriggerInternal();
            }

            private void TriggerInternal()
            {
                // Actions run in registration order; an exception stops the rest.
                foreach (var it in Actions)
                    it();
            }
        }

        /// <summary>
        /// A fluent class for property Rules.
        /// </summary>
        protected class PropertyRuleExpression
        {
            public IList<Func<object, bool>> ValidationFuncs { get; private set; }

            public IList<Func<T, bool>> FilterFuncs { get; private set; }

            public IList<string> DependsOnProperties { get; private set; }

            public string Message { get; protected set; }

            public Func<string> MessageFunc { get; protected set; }

            public bool IsInformational { get; protected set; }

            public PropertyRuleExpression()
            {
                ValidationFuncs = new List<Func<object, bool>>();
                FilterFuncs = new List<Func<T, bool>>();
                DependsOnProperties = new List<string>();
                Message = "Validation failed.";
                IsInformational = false;
            }
        }
    }
}
