/*
 * Maps server project records to ProjectData, and converts between the server's project type
 * strings and the ProjectType enum. The three FromDxpProject overloads copy the same fields from
 * three record shapes. Each calls ProjectTypeFromString for the type and looks up the creator's
 * display name in an optional guid-to-name map; only the ProjectExt overload also sets
 * IsDemoProject. The methods are static and share no state.
 */
using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Projects;
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Core
{
    public class ProjectUtilities
    {
        /// <summary>
        /// Convert project type string to the enum
        /// </summary>
        public static ProjectType ProjectTypeFromString(string projectType)
        {
            // Matching ignores case, so "systemdesign" also gives Mechatronic; a null projectType
            // throws here because Equals is called on it.
            if (projectType.Equals("SYSTEMDESIGN", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.Mechatronic;
            }
            else if (projectType.Equals("HarnessDesign", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.Harness;
            }
            else if (projectType.Equals("PcbProject", StringComparison.OrdinalIgnoreCase) || projectType.Equals("CmProject", StringComparison.OrdinalIgnoreCase)) // CM for legacy servers
            {
                return ProjectType.PCB;
            }
            else
            {
                // Any other string, including an empty one, falls through to Unknown.
                return ProjectType.Unknown;
            }
        }

        /// <summary>
        /// Convert project type enum to string.
        /// </summary>
        public static string ProjectTypeToString(ProjectType projectType)
        {
            switch (projectType)
            {
                case ProjectType.PCB:
                    return "PcbProject";
                case ProjectType.Mechatronic:
                    return "SYSTEMDESIGN";
                case ProjectType.Harness:
                    return "HarnessDesign";
                // Neither "<Unknown>" nor "<Future>" matches a string in ProjectTypeFromString, so
                // both read back as Unknown.
                case ProjectType.Unknown:
                    return "<Unknown>";
                default:
                    // Reached by any enum value without its own case.
                    return "<Future>";
            }
        }

        public static ProjectData FromDxpProject(Project dxpProject, Dictionary<string, string> users = null)
        {
            ProjectData ProjectData = new ProjectData();
            // An empty or null NAME falls back to HRID; for example NAME "" with HRID "PRJ-12"
            // gives Name "PRJ-12".
            ProjectData.Name = string.IsNullOrEmpty(dxpProject.NAME) ? dxpProject.HRID : dxpProject.NAME;
            ProjectData.ID = dxpProject.GUID;
            ProjectData.Description = dxpProject.Description;
            ProjectData.ProjectType = ProjectTypeFromString(dxpProject.ProjectType);
            // Both timestamps are converted to local time before they are stored, so callers of
            // ProjectData see local values.
            ProjectData.CreatedAt = dxpProject.CreatedAt.ToLocalTime();
            ProjectData.LastModifiedAt = dxpProject.LastModifiedAt.ToLocalTime();
            // An unknown or missing creator guid, or no users map, gives a null CreatedBy rather
            // than an exception.
            ProjectData.CreatedBy = (users != null && dxpProject.CreatedByGUID != null && users.ContainsKey(dxpProject.CreatedByGUID)) ? users[dxpProject.CreatedByGUID] : null;
            ProjectData.RepositoryIDFromDefinition = dxpProject.RepositoryGUID;
            ProjectData.HRID = dxpProject.HRID;
            return ProjectData;
        }

        /// <summary>
        /// Same mapping as the Project overload, reading the upper-case field names of this record
        /// type.
        /// </summary>
        public static ProjectData FromDxpProject(ProjectsService.PJS_PROJECT dxpProject, Dictionary<string, string> users = null)
        {
            ProjectData ProjectData = new ProjectData();
            ProjectData.Name = string.IsNullOrEmpty(dxpProject.NAME) ? dxpProject.HRID : dxpProject.NAME;
            ProjectData.ID = dxpProject.GUID;
            ProjectData.Description = dxpProject.DESCRIPTION;
            ProjectData.ProjectType = ProjectTypeFromString(dxpProject.PROJECTTYPE);
            ProjectData.CreatedAt = dxpProject.CREATEDAT.ToLocalTime();
            ProjectData.LastModifiedAt = dxpProject.LASTMODIFIEDAT.ToLocalTime();
            ProjectData.CreatedBy = (users != null && dxpProject.CREATEDBYGUID != null && users.ContainsKey(dxpProject.CREATEDBYGUID)) ? users[dxpProject.CREATEDBYGUID] : null;
            ProjectData.RepositoryIDFromDefinition = dxpProject.REPOSITORYGUID;
            ProjectData.HRID = dxpProject.HRID;
            return ProjectData;
        }

        public static ProjectData FromDxpProject(ProjectsService.ProjectExt dxpProject, Dictionary<string, string> users = null)
        {
            ProjectData ProjectData = new ProjectData();
            ProjectData.Name = string.IsNullOrEmpty(dxpProject.NAME) ? dxpProject.HRID : dxpProject.NAME;
            ProjectData.ID = dxpProject.GUID;
            ProjectData.Description = dxpProject.DESCRIPTION;
            ProjectData.ProjectType = ProjectTypeFromString(dxpProject.PROJECTTYPE);
            ProjectData.CreatedAt = dxpProject.CREATEDAT.ToLocalTime();
            ProjectData.LastModifiedAt = dxpProject.LASTMODIFIEDAT.ToLocalTime();
            ProjectData.CreatedBy = (users != null && dxpProject.CREATEDBYGUID != null && users.ContainsKey(dxpProject.CREATEDBYGUID)) ? users[dxpProject.CREATEDBYGUID] : null;

            // True only when Parameters is non-null and some parameter's name equals
            // "MCADDemoProjectParameter" exactly (== is ordinal and case-sensitive); a null list
            // gives false.
            ProjectData.IsDemoProject = dxpProject.Parameters is not null && dxpProject.Parameters.Any(p => p.PARAMETERNAME == "MCADDemoProjectParameter");
            ProjectData.RepositoryIDFromDefinition = dxpProject.REPOSITORYGUID;
            ProjectData.HRID = dxpProject.HRID;
            return ProjectData;
        }
    }
}
