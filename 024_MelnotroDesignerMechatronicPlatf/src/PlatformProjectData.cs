/*
 * Wraps a host project as ProjectData, taking its id, type, paths and name from the project's
 * managed GUID and full path. Only CreateFromDxpProject is public. It returns null for a null
 * project, for a project with no managed GUID, or for a path whose extension maps to no known
 * project type.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using System;
    using System.IO;
    using Contracts;
    using EDP;

    public class PlatformProjectData : ProjectData
    {
        private PlatformProjectData(IProject dxpProject, DateTime lastAck, string documentName)
        {
            var id = dxpProject?.DM_ManagedProjectGUID();
            var fullPath = dxpProject?.DM_ProjectFullPath();
            var extention = Path.GetExtension(fullPath).ToUpper();
            this.ID = id;
            this.LastChangeNotificationAcknowledgement = lastAck;
            // The extension is upper-cased before matching, so the match ignores case; for example
            // "board.PrjPcb" maps to PCB, and any other extension gives Unknown.
            switch (extention.ToUpper())
            {
                case ".PRJMBD":
                    this.ProjectType = ProjectType.MechatronicDesktopModel;
                    break;
                case ".PRJPCB":
                    this.ProjectType = ProjectType.PCB;
                    break;
                default:
                    this.ProjectType = ProjectType.Unknown;
                    break;
            }
            this.ProjectFullPath = fullPath;
            this.PlatformDocumentName = documentName;
            // Example: "C:\work\board.PrjPcb" gives LocalFolder "C:\work" and Name "board".
            this.LocalFolder = Path.GetDirectoryName(fullPath);
            this.DxpProject = dxpProject;
            this.Name = Path.GetFileNameWithoutExtension(fullPath);
        }

        public IProject DxpProject { get; }

        public string PlatformDocumentName { get; }

        public static PlatformProjectData CreateFromDxpProject(IProject dxpProject, DateTime lastAck, string documentName)
        {
            if (dxpProject == null)
                return null;
            var id = dxpProject.DM_ManagedProjectGUID();
            if (string.IsNullOrEmpty(id))
                return null;
            var result = new PlatformProjectData(dxpProject, lastAck, documentName);
            // The object is built first so that its derived ProjectType can be checked, and it is
            // discarded when that type is unknown.
            if (result.ProjectType == ProjectType.Unknown)
                return null;
            return result;
        }
    }
}
