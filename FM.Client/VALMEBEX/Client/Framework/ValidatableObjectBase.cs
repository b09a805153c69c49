/*
 * Provides rule-based validation through IDataErrorInfo. Subclasses declare rules with RuleFor,
 * chaining Must, When, WithMessage and DependsOn, and each RuleFor call appends one rule to that
 * property's list. When the indexer is read for a property, its rules run in declaration order.
 * The first failing rule records its message in validationErrors, and NotifyErrorStateChanged then
 * refreshes HasValidationErrors, ValidationErrors and ValidationErrorMessage. Failures marked
 * informational are still reported but do not set HasValidationErrors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    public abstract class ValidatableObjectBase<T> : NotifyPropertyChangedBase<T>, IDataErrorInfoExt, IDataErrorInfo where T : ValidatableObjectBase<T>
    {
        /// <summary>
        /// Keyed by property name. Each value holds the current message and whether the failing
        /// rule was informational.
        /// </summary>
        private readonly IDictionary<string, Tuple<string, bool>> validationErrors = new Dictionary<string, Tuple<string, bool>>();
        private bool hasValidationErrors;

        protected ValidatableObjectBase()
        {
        }

        public bool HasValidationErrors
        {
            get { return hasValidationErrors; }
            set
            {
                hasValidationErrors = value;
                RaisePropertyChanged(x => x.HasValidationErrors);
            }
        }

        /// <summary>
        /// Re-raises the error-state notifications without re-running any rules.
        /// </summary>
        public void ForceValidationErrorNotification()
        {
            NotifyErrorStateChanged();
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                if (PropertyGetters.ContainsKey(columnName))
                {
                    // The value is read once and shared by every rule of this property. Properties
                    // without a getter entry return an empty string and leave any recorded error
                    // untouched.
                    var value = PropertyGetters[columnName](this as T);
                    var propInfo = GetPropertyInfo(columnName);
                    foreach (var ruleExpression in propInfo.RuleExpressions)
                    {
                        var filtersMatch = true;
                        foreach (var filter in ruleExpression.FilterFuncs)
                        {
                            if (!filter(this as T))
                            {
                                filtersMatch = false;
                                break;
                            }
                        }

                        // A rule applies only when all its When filters pass, so a rule with no
                        // filters always applies.
                        if (filtersMatch)
                        {
                            var rulesFailed = false;
                            foreach (var validationFunc in ruleExpression.ValidationFuncs)
                            {
                                if (!validationFunc(value))
                                {
                                    rulesFailed = true;
                                    break;
                                }
                            }

                            if (rulesFailed)
                            {
                                // A message function, if set, takes precedence over the fixed
                                // message and is called anew on every failure.
                                var message = ruleExpression.MessageFunc != null ? ruleExpression.MessageFunc() : ruleExpression.Message;
                                validationErrors[columnName] = Tuple.Create(message, ruleExpression.IsInformational);
                                NotifyErrorStateChanged();
                                // Stops at the first failing rule, so later rules for the same
                                // property are neither evaluated nor reported.
                                return message;
                            }
                        }
                    }

                    // clear the error list if we have no error in place for this column
                    if (validationErrors.ContainsKey(columnName))
                    {
                        validationErrors.Remove(columnName);
                        NotifyErrorStateChanged();
                    }
                }

                // An empty string tells IDataErrorInfo consumers that the property has no error.
                return string.Empty;
            }
        }

        public IEnumerable<ValidationError> ValidationErrors =>
            validationErrors.OrderBy(item => item.Key)
                .Select(item => new ValidationError { PropertyName = item.Key, Message = item.Value.Item1 })
                .ToList();

        public string ValidationErrorMessage
        {
            get
            {
                // Sorts by property name, drops duplicate texts and joins the rest with newlines.
                // For example, Age='Too low', Name='Required' and Zip='Required' give "Too
                // low\nRequired". Returns null when there are no errors.
                return validationErrors.Any() 
                    ? validationErrors.OrderBy(item => item.Key).Select(item => item.Value.Item1).Distinct().Aggregate((i, j) => i + "\n" + j)
                    : null;
            }
        }

        string IDataErrorInfo.Error => ValidationErrorMessage;

        public IPropertyRuleExpression<T, TProperty> RuleFor<TProperty>(Expression<Func<T, TProperty>> expression)
        {
            var propertyName = GetPropertyName(expression);
            var propInfo = GetPropertyInfo(propertyName);
            var item = new PropertyRuleExpression<TProperty>();
            propInfo.RuleExpressions.Add(item);
            return item;
        }

        IEnumerable<string> IDataErrorInfoExt.GetDependenciesForModelProperty(string propertyName)
        {
            var propInfo = GetPropertyInfo(propertyName);
            // Collects the DependsOn names from all of the property's rules without duplicates,
            // and is empty when none were declared.
            return propInfo.RuleExpressions.SelectMany(item => item.DependsOnProperties, (item, item2) => item2).Distinct();
        }

        private void NotifyErrorStateChanged()
        {
            // Only non-informational entries count, so a model whose failures are all
            // informational reports no validation errors.
            HasValidationErrors = validationErrors.Any(x => x.Value != null && x.Value.Item2 == false);
            RaisePropertyChanged(x => x.ValidationErrors);
            RaisePropertyChanged(x => x.ValidationErrorMessage);
        }

        private class PropertyRuleExpression<TProperty> : PropertyRuleExpression, IPropertyRuleExpression<T, TProperty>
        {
            public IPropertyRuleExpression<T, TProperty> Must(Func<TProperty, bool> validationFunc)
            {
                // Wraps the typed check so the indexer can call it with the untyped property
                // value. The cast requires that value to be a TProperty.
                ValidationFuncs.Add(o => validationFunc((TProperty)o));
                return this;
            }

            public IPropertyRuleExpression<T, TProperty> When(Func<T, bool> filterFunc)
            {
                FilterFuncs.Add(filterFunc);
                return this;
            }

            public IPropertyRuleExpression<T, TProperty> WithMessage(string message, bool isInformational = false)
            {
                Message = message;
                IsInformational = isInformational;
                return this;
            }

            public IPropertyRuleExpression<T, TProperty> DependsOn<TProperty2>(Expression<Func<T, TProperty2>> expression)
            {
                DependsOnProperties.Add(GetPropertyName(expression));
                return this;
            }

            /// <summary>
            /// Unlike the string overload, this leaves IsInformational unchanged.
            /// </summary>
            public IPropertyRuleExpression<T, TProperty> WithMessage(Func<string> message)
            {
                MessageFunc = message;
                return this;
            }
        }
    }

    public class ValidationError
    {
        public string PropertyName { get; set; }
        public string Message { get; set; }
    }
}
