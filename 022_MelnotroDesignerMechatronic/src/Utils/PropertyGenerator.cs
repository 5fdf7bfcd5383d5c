/*
 * Reads a rule from the local settings that derives one component-type property from another
 * through a chain of regex replacements, and applies it to component types. The constructor parses
 * text of the form Out = In.Replace("regex", "replacement").Replace(...) into the output name, the
 * input name and ordered regex/replacement pairs. Each parse failure is logged, and IsValid stays
 * true only when at least one pair was accepted. GenerateProperties reads the input property, runs
 * the replacements, and writes the output property into a fresh array on the component type.
 * UpdateDesignWithGeneratedProperties repeats this for every component type in a design.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public class PropertyGenerator
    {
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Each early return leaves IsValid false, and every generation method checks IsValid
        /// before doing any work.
        /// </summary>
        public PropertyGenerator(IErrorHandlingService errorHandlingService, ILocalSettings localSettings)
        {
            this.errorHandlingService = errorHandlingService;
            var propertyGeneratorExpression = localSettings.PropertyGeneratorExpression;
            if (string.IsNullOrEmpty(propertyGeneratorExpression))
            {
                IsValid = false;
                errorHandlingService.Logger.Info("No Property generator expression provided");
                return;
            }

            errorHandlingService.Logger.Info("PG: Property generator expression is " + propertyGeneratorExpression);

            // Only the text between the first and the second '=' is used as the right-hand side.
            var parts = propertyGeneratorExpression.Split(new char[] { '=' });
            if (parts.Length < 2)
            {
                errorHandlingService.Logger.Error("PG: Property genaration expression is not in valid format");
                IsValid = false;
                return;
            }

            this.OutputPropertyName = parts[0].Trim();
            // For Value2 = Value.Replace("^R", "Res"), the pieces are " Value" and "\"^R\",
            // \"Res\")". The first piece is the input property name, and each later piece is one
            // replacement call.
            var commands = parts[1].Split(new string[] { ".Replace(" }, System.StringSplitOptions.RemoveEmptyEntries);
            if(commands.Length < 2)
            {
                errorHandlingService.Logger.Error("PG: Property genaration expression has no expression or source");
                IsValid = false;
                return;                
            }

            this.InputPropertyName = commands[0].Trim();
            for (int i = 1; i < commands.Length; i++)
            {
                // Splitting on a quote followed by a comma separates the pattern from the
                // replacement, so "\"^R\", \"Res\")" yields "\"^R" and " \"Res\")".
                var regexpAndReplacePart = commands[i].Split(new string[] { @""",", }, System.StringSplitOptions.RemoveEmptyEntries);
                if (2 == regexpAndReplacePart.Length)
                {
                    var expression = regexpAndReplacePart[0].Trim().Trim('"');
                    // Trimming spaces, then the trailing ')', then the quotes turns " \"Res\")"
                    // into Res; an empty replacement is allowed, but an empty pattern is not.
                    var replacement = regexpAndReplacePart[1].Trim().TrimEnd(')').Trim('"');
                    if (!string.IsNullOrEmpty(expression))
                    {
                        regexpAndReplacement.Add(new System.Tuple<string, string>(expression, replacement));
                    }
                    else
                    {
                        errorHandlingService.Logger.Error($"PG: Expression is not found in '{commands[i]}'");
                    }
                }
                else
                {
                    errorHandlingService.Logger.Error($"PG: Wrong syntax near '{commands[i]}'");
                }

            }

            // Calls with bad syntax are logged and skipped, so one valid pair is enough to make
            // the generator usable.
            IsValid = regexpAndReplacement.Any();
            if (!IsValid)
            {
                errorHandlingService.Logger.Error("PG: No valid generator expression is actually defined");
                return;
            }
            var transformsText = string.Join(System.Environment.NewLine, regexpAndReplacement.Select(s => s.Item1 + " -> " + s.Item2));
            errorHandlingService.Logger.Info("PG: Property to generate is " + OutputPropertyName + ", source property " + InputPropertyName + ", " 
                + System.Environment.NewLine + " transform is " + transformsText);
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists while
        /// the expression is parsed.
        /// </summary>
        List<System.Tuple<string, string>> regexpAndReplacement = new List<System.Tuple<string, string>>();

        public bool IsValid { get; }
        public string InputPropertyName { get; }
        public string OutputPropertyName { get; }

        /// <summary>
        /// The pairs are applied in order, each to the previous result: rules (a to b) and then (b
        /// to c) turn "a" into "b" and then into "c".
        /// </summary>
        public string GenerateValue(string inputValue)
        {
            string result = inputValue;
            foreach (var regExpPairAndReplacement in regexpAndReplacement)
            {
                result = Regex.Replace(result, regExpPairAndReplacement.Item1, regExpPairAndReplacement.Item2);
            }
            return result;
        }

        public bool GenerateProperties(BoardComponentType componentType)
        {
            if (!IsValid)
            {
                return false;
            }

            // The name must match exactly and is case-sensitive, and the first match wins; null
            // Properties also leads to the not-found branch.
            var sourceProperty = componentType.Properties?.FirstOrDefault(p => p.Item1 == this.InputPropertyName);
            if(sourceProperty == null)
            {
                if (componentType.Properties != null)
                {
                    errorHandlingService.Logger.Warn($"PG: Component type {componentType.Id} has no property {InputPropertyName}, existing properties are: " + string.Join(",", componentType.Properties.Select(p => p.Item1)));
                }
                else
                {
                    errorHandlingService.Logger.Warn($"PG: Component type {componentType.Id} has no properties");
                }
                return false;
            }
            var generatedValue = GenerateValue(sourceProperty.Item2);
            var outputProperty = new System.Tuple<string, string>(OutputPropertyName, generatedValue);

            // The changes go into a copy, and a new array is assigned at the end, so the old array
            // is left unchanged.
            var properties = new List<System.Tuple<string, string>>(componentType.Properties);
            // An existing output property is replaced at its current index, keeping its position;
            // otherwise the new property is added at the end.
            var previousOutputProperty = properties.FirstOrDefault(p => p.Item1 == OutputPropertyName);
            if (previousOutputProperty != null)
            {
                var index = properties.IndexOf(previousOutputProperty);
                properties[index] = outputProperty;
                errorHandlingService.Logger.Info($"PG: Component type {componentType.Id} property {OutputPropertyName} is updated with {generatedValue}");
            }
            else
            {
                properties.Add(outputProperty);
                errorHandlingService.Logger.Info($"PG: Property {OutputPropertyName} with value {generatedValue} is added to component type {componentType.Id} ");
            }
            componentType.Properties = properties.ToArray();

            return true;
        }

        public bool UpdateDesignWithGeneratedProperties(IDesignData design)
        {
            if (!IsValid || design == null)
            {
                return false;
            }

            // The loop does not stop at the first success, so every component type gets processed.
            bool anyUpdated = false;
            foreach (var componentType in design.ComponentTypes)
            {
                if (GenerateProperties(componentType)) // we have to update all of them
                {
                    anyUpdated = true;
                }
            }

            return anyUpdated;
        }
    }
}
