/*
 * Checks one value against a property's metadata and records each problem as an error annotation
 * on a result supplied by the caller. The checks run in this order: required, type compatibility,
 * then min/max range for comparable values, then a regular expression for strings. A mismatched
 * type is either converted, or, for collection properties, checked element by element through a
 * recursive call. The return value reflects only the errors added during this call.
 */
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Validation;
using Melnotro.Data.XLibraries.Properties;
using System;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Data.XLibraries.DataSource.Validation
{
    internal static class PropertyValueValidator
    {
        /// <summary>
        /// Returns true when this call added no entries to Errors. forceTreatAsScalar is set by the
        /// recursive element call so that each element is checked against PropertyType as a single
        /// value.
        /// </summary>
        public static bool ValidatePropertyValue(object target, object propertyValue, PropertyMetadata property, ValidationResult<DataContext> validationResult, bool forceTreatAsScalar = false)
        {
            // Takes a snapshot of the error count because validationResult may already hold errors
            // for other properties, and only errors added by this call should decide the return
            // value.
            int errorIndex = validationResult.Errors.Count();

            // A null value, or a string that is empty, fails the required check, but a
            // whitespace-only string such as " " passes it. An optional property with a null value
            // skips every later check.
            if (!property.IsOptional && (propertyValue == null || ((propertyValue as string) is string && string.IsNullOrEmpty((string)propertyValue))))
            {
                validationResult.Annotations.Add(new ValidationAnnotation(target,
                    CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                    String.Format(Resources.Validation_EntityPropertyRequired, property.Id.Name),
                    ValidationSeverity.Error));
            }
            else if (propertyValue != null)
            {
                bool propertyTypeAssignable = false;
                Type propertyValueType = propertyValue.GetType();

                // A value that is directly assignable skips conversion and element checks.
                if (! property.PropertyType.IsAssignableFrom(propertyValueType))
                {
                    // Collection handling only applies when the value itself is not assignable to
                    // PropertyType. A string counts as IEnumerable here, so a string value on a
                    // collection property has each of its characters validated as an element.
                    if (! forceTreatAsScalar && property.IsCollection)
                    {
                        if (!(propertyValue is IEnumerable))
                        {
                            propertyTypeAssignable = false;
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                String.Format(Resources.Validation_EntityPropertyIncompatibleType, property.Id.Name, propertyValue, propertyValueType, typeof(IEnumerable)),
                                ValidationSeverity.Error));
                        }
                        else
                        {
                            // Elements of collection properties are validated separately
                            ValidationResult<DataContext> subresult = new ValidationResult<DataContext>();
                            // Each element goes into a throwaway subresult, so element-level
                            // messages are discarded. The first element that fails adds one
                            // annotation for the whole property, and the loop stops there.
                            foreach (var element in (IEnumerable)propertyValue)
                            {
                                if (!ValidatePropertyValue(target, element, property, subresult, true))
                                {
                                    // This leaves propertyTypeAssignable false after the
                                    // collection branch, so range checks never run on the
                                    // collection value itself.
                                    propertyTypeAssignable = false;
                                    validationResult.Annotations.Add(new ValidationAnnotation(target,
                                        CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                        String.Format(Resources.Validation_EntityPropertyIncompatibleType, property.Id.Name, propertyValue, propertyValueType, property.PropertyType),
                                        ValidationSeverity.Error));
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Might be convertible via property value converter - parseable number for integer
                        // Convert will reject automatically invalid conversions.
                        var converted = PropertyValueConverter.Convert(propertyValue, property, false);
                        // The converted value replaces propertyValue, so the range check compares
                        // the converted value. If conversion produces a non-string, the regex
                        // check no longer applies to it.
                        if (converted != null)
                        {
                            // Value is compatible after conversion.
                            propertyValue = converted;
                            propertyTypeAssignable = true;
                        }
                        else if (property.AllowFreeText && propertyValueType == typeof(string))
                        {
                            propertyTypeAssignable = false;
                        }
                        else
                        {
                            propertyTypeAssignable = false;
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                String.Format(Resources.Validation_EntityPropertyIncompatibleType, property.Id.Name, propertyValue, propertyValueType, property.PropertyType),
                                ValidationSeverity.Error));
                        }
                    }
                }
                else
                {
                    // Type is assignable
                    propertyTypeAssignable = true;
                }

                // Range checks only run on values that were assignable or successfully converted,
                // and only if they implement IComparable.
                if (propertyTypeAssignable && propertyValue is IComparable)
                {
                    IComparable comparablePropertyValue = (IComparable)propertyValue;
                    if (property.MinValue != null || property.MaxValue != null)
                    {
                        var isLessThanMinValue = property.MinValue != null && comparablePropertyValue.CompareTo(property.MinValue) < 0;
                        var isGreaterThanMaxValue = property.MaxValue != null && comparablePropertyValue.CompareTo(property.MaxValue) > 0;
                        
                        // The message depends on which bounds are set. With Min=1 and no Max, a
                        // value of 0 gets the min message. With Min=1 and Max=10, the same value
                        // gets the range message, which shows both bounds.
                        if (isLessThanMinValue && property.MaxValue == null)
                        {
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                String.Format(Resources.Validation_EntityPropertyMinViolation,
                                property.DisplayName,
                                propertyValue,
                                property.MinValue),
                                ValidationSeverity.Error));
                        }
                        else if (isGreaterThanMaxValue && property.MinValue == null)
                        {
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                String.Format(Resources.Validation_EntityPropertyMaxViolation,
                                property.DisplayName,
                                propertyValue,
                                property.MaxValue),
                                ValidationSeverity.Error));
                        }
                        else if (isLessThanMinValue || isGreaterThanMaxValue)
                        {
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name),
                                String.Format(Resources.Validation_EntityPropertyRangeViolation,
                                property.DisplayName,
                                propertyValue,
                                property.MinValue,
                                property.MaxValue),
                                ValidationSeverity.Error));
                        }
                    }
                }

                // The regex is skipped for null, empty and non-string values. The required check
                // above is what catches empty values.
                if (!string.IsNullOrEmpty(property.Regex))
                {
                    string strPropertyValue = propertyValue as string;
                    if (strPropertyValue is string && !string.IsNullOrEmpty(strPropertyValue))
                    {
                        RegexOptions options = RegexOptions.Compiled;
                        if (property.RegexCI)
                            options |= RegexOptions.IgnoreCase;
                        // A new Regex is constructed on every call for the property's pattern.
                        // RegexCI switches on case-insensitive matching.
                        var rx = new Regex(property.Regex, options);
                        if (!rx.IsMatch(strPropertyValue))
                            validationResult.Annotations.Add(new ValidationAnnotation(target,
                                CollectionHelper.GetIndexerPropertyName(property.Id.Name), 
                                String.Format(Resources.Validation_EntityPropertyRegexViolation, property.DisplayName, propertyValue),
                                ValidationSeverity.Error));
                    }
                }
            }

            // Comparing against the snapshot ignores errors that were already present before this
            // call.
            var wasValid = validationResult.Errors.Count() == errorIndex;

            return wasValid;
        }
    }
}
