// One entry of a project's history (a commit or a release) as the project services hand it to the add-ins'
// history views (IProjectService.GetHistory in 046, 050, 051, 053; filled by 025/041's ProjectServiceAbstact from
// the project-history service's events). No part declared it; written from those callers.
using System;

namespace Melnotro.Designer.Mechatronic.Contracts.Projects
{
    public class ProjectRevisionData
    {
        public string Comment { get; set; }

        /// <summary>When the revision was made (UTC).</summary>
        public DateTime CreatedAt { get; set; }

        public string CreatedByDisplayName { get; set; }

        public string CreatedByGuid { get; set; }

        /// <summary>The version-control revision of the project files.</summary>
        public string VcsRevision { get; set; }

        public bool IsCommit { get; set; }

        public bool IsRelease { get; set; }

        /// <summary>Name of the first tag on the revision, or null.</summary>
        public string Tag { get; set; }
    }
}
