/*
 * Filters workflow definitions by string conditions on workflowDefinitionId, name and createdBy
 * and a date condition on createdAt, with And and Or nesting further definition filters.
 */
#pragma warning disable 1591

namespace Melnotro.Galvaria.Plugin.Models.BelrozaGraphQL
{
    public class DesWorkflowDefinitionFilterInput
    {
        [Newtonsoft.Json.JsonProperty("and", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowDefinitionFilterInput> And { get; set; }
        
        [Newtonsoft.Json.JsonProperty("or", Required = Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.IEnumerable<DesWorkflowDefinitionFilterInput> Or { get; set; }
        
        [Newtonsoft.Json.JsonProperty("workflowDefinitionId", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput WorkflowDefinitionId { get; set; }
        
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput Name { get; set; }
        
        [Newtonsoft.Json.JsonProperty("createdBy", Required = Newtonsoft.Json.Required.Default)]
        public StringOperationFilterInput CreatedBy { get; set; }
        
        /// <summary>
        /// CreatedAt uses ComparableDateTimeOperationFilterInput, the same type as on release and
        /// workflow filters, not the nullable-date filter.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdAt", Required = Newtonsoft.Json.Required.Default)]
        public ComparableDateTimeOperationFilterInput CreatedAt { get; set; }
    }
}

#pragma warning restore 1591
