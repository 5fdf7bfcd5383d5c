using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The project choice of SelectProjectForm: the projects of the connected workspace, whether a new one may be
    /// created; OK gives SelectedProject (the chosen one, or the one just created).
    /// </summary>
    public class SelectProjectVM : ViewModelBase
    {
        public SelectProjectVM(ProjectData[] projects, bool allowCreateNewProject, List<IWorkspaceDefinition> workspaceItems, int workspaceIndex)
        {
            Projects = projects ?? new ProjectData[0];
            AllowCreateNewProject = allowCreateNewProject;
            WorkspaceItems = workspaceItems;
            WorkspaceIndex = workspaceIndex;
        }

        public ProjectData[] Projects { get; }

        public bool AllowCreateNewProject { get; }

        public List<IWorkspaceDefinition> WorkspaceItems { get; }

        public int WorkspaceIndex { get; }

        public string SelectedItemId { get; set; }

        public ProjectData CreatedProject { get; set; }

        public ProjectData SelectedProject { get; private set; }

        public void OnOkButtonClick()
        {
            SelectedProject = CreatedProject ?? Projects.FirstOrDefault(p => p.ID == SelectedItemId);
        }
    }
}
