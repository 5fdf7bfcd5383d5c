/*
 * Holds one workspace's details as settable properties behind IWorkspaceDefinition. It is filled
 * either by hand through the empty constructor or by copying a UserWorkspaceInfo record from the
 * workspace service proxy. The copying constructor maps each proxy field to a property, renaming
 * several along the way. WorkspaceClient uses it to turn service results into these objects.
 */
using Melnotro.AFSSDK.Internal.Workspace;
using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
using System;

namespace Melnotro.AFSSDK.Internal
{
    public class WorkspaceDefinition : IWorkspaceDefinition
    {
        public int WorkspaceID { get; set; }
        public string Name { get; set; }
        public DateTime? Created { get; set; }
        public int? Status { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int? MaxUserCount { get; set; }
        public int? CurrentUser { get; set; }
        public int? WorkspaceType { get; set; }
        public string WorkspaceTypeName { get; set; }
        public string HostingURL { get; set; }
        public string LicenseID { get; set; }
        public string ZouraID { get; set; }
        public string SpaceSubscriptionGUID { get; set; }
        public string Description { get; set; }
        public string DisplayHostingURL { get; set; }
        public int? LocationID { get; set; }
        public string Creator { get; set; }
        public string LocationName { get; set; }
        public bool? IsAdministrator { get; set; }
        public bool? IsDefault { get; set; }
        public string StatusName { get; set; }
        /// <summary>
        /// Not filled by the copying constructor, so it stays null unless a caller sets it.
        /// </summary>
        public string SessionID { get; set; }
        public string LegacyHostingURL { get; set; }
        public string OwnerAccountID { get; set; }
        public bool? HasAdministrators { get; set; }
        public string OwnerUserID { get; set; }
        /// <summary>
        /// A plain bool, so an unset value reads as false rather than null.
        /// </summary>
        public bool IsSecure { get; set; }

        /// <summary>
        /// Leaves every property at its default: null for references and nullable values, zero for
        /// WorkspaceID and false for IsSecure.
        /// </summary>
        public WorkspaceDefinition()
        {
        }

        /// <summary>
        /// A null record throws on the first field read. Several names change on the way:
        /// createdate to Created, maxuser to MaxUserCount, currentusercount to CurrentUser, and the
        /// two guid fields to OwnerAccountID and OwnerUserID.
        /// </summary>
        public WorkspaceDefinition(UserWorkspaceInfo userWorkspaceInfo)
        {
            this.WorkspaceID = userWorkspaceInfo.workspaceid;
            this.Name = userWorkspaceInfo.name;
            this.Created = userWorkspaceInfo.createdate;
            this.Status = userWorkspaceInfo.status;
            this.StartDate = userWorkspaceInfo.startdate;
            this.ExpirationDate = userWorkspaceInfo.expirationdate;
            this.MaxUserCount = userWorkspaceInfo.maxuser;
            this.CurrentUser = userWorkspaceInfo.currentusercount;
            this.WorkspaceType = userWorkspaceInfo.type;
            this.WorkspaceTypeName = userWorkspaceInfo.typename;
            this.HostingURL = userWorkspaceInfo.hostingurl;
            this.LicenseID = userWorkspaceInfo.licenseid;
            this.ZouraID = userWorkspaceInfo.zouraid;
            this.SpaceSubscriptionGUID = userWorkspaceInfo.spacesubscriptionguid;
            this.Description = userWorkspaceInfo.description;
            this.DisplayHostingURL = userWorkspaceInfo.displayhostingurl;
            this.LocationID = userWorkspaceInfo.locationid;
            this.Creator = userWorkspaceInfo.creator;
            this.LocationName = userWorkspaceInfo.locationname;
            this.IsAdministrator = userWorkspaceInfo.isadministrator;
            this.IsDefault = userWorkspaceInfo.isdefault;
            this.StatusName = userWorkspaceInfo.statusname;
            this.LegacyHostingURL = userWorkspaceInfo.legacyhostingurl;
            this.OwnerAccountID = userWorkspaceInfo.owneraccountguid;
            this.HasAdministrators = userWorkspaceInfo.hasadministrators;
            this.OwnerUserID = userWorkspaceInfo.owneruserguid;
            this.IsSecure = userWorkspaceInfo.issecure;
        }
    }
}
