/*
 * Maps server project records to ProjectData, converting project type strings to ProjectType and
 * back and resolving creators through an optional GUID-to-name map.
 */
using System;
using System.Collections.Generic;
using Melnotro.Sdk.DxpAppServer.Projects;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core
{
	public class ProjectUtilities
	{
		/// <summary>
		/// Case is ignored, so "SystemDesign" gives MechatronicSystem; any other text gives
		/// Unknown, and a null argument throws.
		/// </summary>
		public static ProjectType ProjectTypeFromString(String projectType)
		{
			if (projectType.Equals("SYSTEMDESIGN", StringComparison.OrdinalIgnoreCase))
				return ProjectType.MechatronicSystem;

			if (projectType.Equals("PCBPROJECT", StringComparison.OrdinalIgnoreCase))
				return ProjectType.Electronic;

			return ProjectType.Unknown;
		}

		public static string ProjectTypeToString(ProjectType projectType)
		{
			switch (projectType)
			{
				// Parses back to Electronic because matching ignores case.
				case ProjectType.Electronic: return "PcbProject";
				case ProjectType.MechatronicSystem: return "SYSTEMDESIGN";
				// Both placeholder strings parse back to Unknown.
				case ProjectType.Unknown: return "<Unknown>";
				default: return "<Future>";
			}
		}

		public static ProjectData FromDxpProject(Project dxpProject, Dictionary<string,string> users = null)
		{
			// CreatedBy stays null unless a map is given and holds the creator GUID.
			return new ProjectData
			{
				Name = dxpProject.HRID,
				ID = dxpProject.GUID,
				Description = dxpProject.Description,
				ProjectType = ProjectTypeFromString(dxpProject.ProjectType),
				CreatedAt = dxpProject.CreatedAt.ToLocalTime(),
				LastModifiedAt = dxpProject.LastModifiedAt.ToLocalTime(),
                CreatedBy = users != null && dxpProject.CreatedByGUID != null && users.ContainsKey(dxpProject.CreatedByGUID) ? users[dxpProject.CreatedByGUID] : null
			};
		}

	}
}
