/*
 * Holds one validation message for a target object and property name, with a severity that
 * defaults to Error. Equality compares all four values.
 */
using System;

namespace Melnotro.Infrastructure.Validation
{
    public class ValidationAnnotation
    {
        public ValidationAnnotation(Object target, String propertyName, Object content, ValidationSeverity severity = ValidationSeverity.Error)
        {
            this.Target = target;
            this.PropertyName = propertyName;
            this.Content = content;
            this.Severity = severity;
        }

        public Object Target { get; private set; }
        public String PropertyName { get; private set; }
        public Object Content { get; private set; }
        public ValidationSeverity Severity { get; private set; }

        public override string ToString()
        {
            // Null content yields a null string rather than an empty one.
            return Content?.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is ValidationAnnotation))
            {
                return false;
            }

            var other = (ValidationAnnotation)obj;

            return this.Severity == other.Severity &&
                   Object.Equals(this.Target, other.Target) &&
                   Object.Equals(this.Content, other.Content) &&
                   PropertyName == other.PropertyName;
        }

        public override int GetHashCode()
        {
            // The hash uses Target if it is set, otherwise PropertyName, otherwise Severity (0 ^ x
            // is x). Equal annotations share these values, so they pick the same branch and get
            // the same hash.
            return this.Target?.GetHashCode() ??
                  (PropertyName?.GetHashCode() ??
                  (0 ^ Severity.GetHashCode()));
        }
    }
}
