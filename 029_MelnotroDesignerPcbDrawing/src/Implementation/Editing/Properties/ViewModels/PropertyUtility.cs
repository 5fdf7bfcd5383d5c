/*
 * Gives the property change helpers a member name taken from a lambda's body, unwrapping one
 * conversion node first.
 */
using System;
using System.Linq.Expressions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Names of properties given as lambdas (x => x.Scale gives "Scale").
    /// </summary>
    public static class PropertyUtility
    {
        public static string GetPropertyName<TObject, TValue>(Expression<Func<TObject, TValue>> property)
        {
            // A value-type property read as object arrives wrapped in a Convert node, as in x =>
            // (object)x.Width; any other body, such as a method call, throws.
            var body = property.Body is UnaryExpression conversion ? conversion.Operand : property.Body;
            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }

            throw new ArgumentException("The expression does not name a property.", nameof(property));
        }
    }
}
