using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.Validations;
using System;
namespace Melnotro.Galvaria.Plugin.Models.Validations
{
    /// <summary>
    /// Information about a validation.
    /// </summary>
    public class ViolationInfo : IViolationInfo
    {
        /// <summary>
        /// Group, description and severity are fixed; Value, ActionName and Action may be filled in
        /// later.
        /// </summary>
        public ViolationInfo(string group, string description, ViolationSeverity severity)
        {
            Group = group;
            Severity = severity;
            Description = description;
        }

        /// <summary>
        /// Severity level of the violation.
        /// </summary>
        public ViolationSeverity Severity { get; }

        /// <summary>
        /// Group of the violation.
        /// </summary>
        public string Group { get; }

        /// <summary>
        /// Description of the violation.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Value associated with the ViolationGroup specified.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Action name of the violation.
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        /// The Action to perform for a given violation.
        /// </summary>
        public Action Action { get; set; }
    }
}
