// How the MCAD side applied an ECAD revision's changes, as the repository service hands it out and takes it back
// (041's RepositoryService: GetChangesApplications, GetChangeApplicationItems, PutApplyChanges; 044/059's change
// views and 048's pull dialog fill them). No part declared them; written from those callers and the collaboration
// service records they are read from (041 McadService.ChangeApplication and ChangeItemState).
using System;

namespace Melnotro.Designer.Mechatronic.Contracts.Repository
{
    /// <summary>One application of a pushed revision's changes.</summary>
    public class ChangeApplication
    {
        public string Guid { get; set; }

        /// <summary>The revision (collaboration) the changes came from.</summary>
        public string CollaborationGuid { get; set; }

        public string Comment { get; set; }

        public DateTime CreatedAt { get; set; }

        /// <summary>The user who applied the changes.</summary>
        public string UserId { get; set; }
    }

    /// <summary>One change of an application and what became of it ("Applied" or "Rejected").</summary>
    public class ChangeApplicationItem
    {
        public string ChangeType { get; set; }

        public string ObjectId { get; set; }

        public string State { get; set; }

        public string Comment { get; set; }
    }
}
