/*
 * Extension methods that add common presence checks to a property rule chain. Each passes one
 * predicate to Must and returns what Must returns, so the checks can be chained.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using FM.Common;
using FM.Common.Framework.I18N;

namespace FM.Client.Framework
{
	public static class PropertyRules
	{
		public static IPropertyRuleExpression<TViewModel, object> MustNotBeNull<TViewModel>(
			this IPropertyRuleExpression<TViewModel, object> expression)
			where TViewModel : ViewModelBase<TViewModel>
		{
			return expression.Must(obj => obj != null);
		}

		public static IPropertyRuleExpression<TViewModel, string> MustNotBeEmpty<TViewModel>(
			this IPropertyRuleExpression<TViewModel, string> expression)
			where TViewModel : ViewModelBase<TViewModel>
		{
			// Rejects null and "" but accepts whitespace-only text such as "  ", which
			// MustNotBeNullOrWhiteSpace rejects.
			return expression.Must(str => !string.IsNullOrEmpty(str));
		}

		public static IPropertyRuleExpression<TViewModel, string> MustNotBeNullOrWhiteSpace<TViewModel>(
			this IPropertyRuleExpression<TViewModel, string> expression)
			where TViewModel : ViewModelBase<TViewModel>
		{
			return expression.Must(str => !string.IsNullOrWhiteSpace(str));
		}
	}
}
