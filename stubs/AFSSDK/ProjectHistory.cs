// Stand-in for the SDK's project-history service DTOs (Melnotro.AFSSDK.Contracts.ProjectHistory.DTO and .Tags):
// the filter 025/041's ProjectHistoryClient posts to history/<project guid> and the events it reads back
// (System.Text.Json web defaults, as the REST base reads replies). Only the members the server layer uses.
using System.Collections.Generic;
using Melnotro.AFSSDK.Contracts.ProjectHistory.DTO.Tags;

namespace Melnotro.AFSSDK.Contracts.ProjectHistory.DTO
{
    public enum EventType
    {
        ProjectCreated,
        ProjectCommitted,
        ProjectReleased
    }

    public class Pagination
    {
        /// <summary>Guid of the last event of the previous page; empty for the first page.</summary>
        public string LastEventGuid { get; set; }
    }

    public class ProjectHistoryFilter
    {
        public List<EventType> Types { get; set; }
        public string FilterString { get; set; }
        public Pagination Pagination { get; set; }
        public bool DescOrder { get; set; }
    }

    public class ProjectEvent
    {
        public EventType Type { get; set; }
        public string Comment { get; set; }
        /// <summary>Event time as the service writes it (ISO 8601 text).</summary>
        public string CreatedAt { get; set; }
        public string CreatedByDisplayName { get; set; }
        public string CreatedByGuid { get; set; }
        public string VcsRevision { get; set; }
        public List<Tag> Tags { get; set; }
    }

    public class ProjectHistory
    {
        public List<ProjectEvent> Events { get; set; } = new List<ProjectEvent>();
    }
}

namespace Melnotro.AFSSDK.Contracts.ProjectHistory.DTO.Tags
{
    public class Tag
    {
        public string Name { get; set; }
    }
}
