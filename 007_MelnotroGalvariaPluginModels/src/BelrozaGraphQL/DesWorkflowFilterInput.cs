/*
 * Builds a workflow filter as a tree: And and Or nest more workflow filters, while each remaining
 * member adds one condition. Most conditions are string filters, createdAt takes a date filter and
 * endedAt takes a nullable date filter. Any member left null adds no condition.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowFilterInput
    {
        /// <summary>
        /// And and Or hold instances of this same class, so a filter such as And = [a, Or = [b, c]]
        /// can nest to any depth.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("workflowId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput WorkflowId { get; set; }
        
        /// <summary>
        /// State and Status are separate members under different JSON keys, each with its own
        /// string condition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("state", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput State { get; set; }
        
        [Newtonsoft.Json.JsonProperty("assignee", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Assignee { get; set; }
        
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput CreatedBy { get; set; }
        
        /// <summary>
        /// The two date members use different types: CreatedAt takes
        /// ComparableDateTimeOperationFilterInput, EndedAt the nullable-date filter whose In and
        /// Nin lists may carry null entries.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableDateTimeOperationFilterInput CreatedAt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("endedAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableNullableOfDateTimeOperationFilterInput EndedAt { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        /// <summary>
        /// ProcessDefinitionId and ProcessDefinitionName are filtered separately, each by its own
        /// string condition.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("processDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput ProcessDefinitionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("processDefinitionName", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput ProcessDefinitionName { get; set; }
        
        [Newtonsoft.Json.JsonProperty("status", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Status { get; set; }
    }
}

#pragma warning restore 1591
