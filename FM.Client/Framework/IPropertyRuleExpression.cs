using System;
using System.Linq.Expressions;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
    /// <summary>
    /// Fluent validation rule for one property: Must gives the check, When adds conditions that are
    /// combined with AND, WithMessage supplies the text, DependsOn makes other properties trigger
    /// re-validation.
    /// </summary>
    public interface IPropertyRuleExpression<T, TProperty> where T: NotifyPropertyChangedBase<T>
    {
        /// <summary>
        /// Add/register a validation function that verifies whether the property
        /// is valid. The function must return a message/reason that is added
        /// to the error message summary if a validation step fails. This usually
        /// ensures that the property change is prevented unless it is valid.
        /// </summary>
        /// <param name="validationFunc">Function must return TRUE if success
        /// and FALSE</param>
        /// <returns></returns>
        IPropertyRuleExpression<T, TProperty> Must(Func<TProperty, bool> validationFunc);
        /// <summary>
        /// Define when validation should occur (and hence not be skipped)
        /// Example: Validation of property NewPassword only happens when the IsChangePassword property 
        /// is true, i.e. calling this method and passing x => x.IsChangePassword will add/register this condition.
        /// 
        /// This condition is AND'ed with other conditions, i.e. multiples .When(..) can be called
        /// to define more complex filter conditions.
        /// </summary>
        /// <param name="filterFunc"></param>
        /// <returns></returns>
        IPropertyRuleExpression<T, TProperty> When(Func<T, bool> filterFunc );
        /// <summary>
        /// If the rule fails (i.e. the Must(func) function returned FALSE), the specified message is
        /// added to the validation error MESSAGE summary. This message is used to indicate to the user
        /// what the problem is and what to do to fix it.
        /// 
        /// If the rule is informational the message is added to a separate list
        /// of informational messages that indicate desirable but not required actions.
        ///  Property changes (such as
        /// navigating to a new view) are NOT prevented by this messages
        /// 
        /// *) Adding messages allows this class to calculate "things that needs to be fixed"
        /// and "things to do". Add multiple messages to provide feedback on all validation rules.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isInformational"></param>
        /// <returns></returns>
        IPropertyRuleExpression<T, TProperty> WithMessage(string message, bool isInformational = false);
        /// <summary>
        /// If the rule must reference one or more properties in the hierarchy that are not validated properties, use this method to describe the dependency.
        /// Dependencies are subsequently evaluated whenever a dependent property is modified
        /// </summary>
        /// <typeparam name="TProperty2"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        IPropertyRuleExpression<T, TProperty> DependsOn<TProperty2>(Expression<Func<T, TProperty2>> expression);
        /// <summary>
        /// Method returning a lazily-loaded result message. Required for errors where the message refers to other properties
        /// </summary>
        /// <param name="message">Message that is added to either the error or informationals
        /// messages list if the validation rule fails.</param>
        /// <returns></returns>
        IPropertyRuleExpression<T, TProperty> WithMessage(Func<string> message);
    }
}
