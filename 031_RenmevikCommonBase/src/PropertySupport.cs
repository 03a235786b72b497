/*
 * Turns a lambda such as () => Name into the member's name, throwing for a null expression or a
 * body that is not a member access.
 */
using System;
using System.Linq.Expressions;

namespace Renmevik.Common.Base
{
    /// <summary>
    /// Property names from property expressions such as () => Name.
    /// </summary>
    public static class PropertySupport
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
            {
                throw new ArgumentNullException("propertyExpression");
            }
            // () => A.B gives "B". A method call, or a value-type property boxed by a Func<object>
            // lambda, is not a MemberExpression and throws.
            MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
            if (memberExpression == null)
            {
                throw new ArgumentException("The expression is not a member access expression.", "propertyExpression");
            }
            return memberExpression.Member.Name;
        }
    }
}
