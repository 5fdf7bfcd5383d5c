using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The new-project form: name, description and the repository to create it in; OK gives CreateProject.
    /// </summary>
    public class CreateProjectVM : ViewModelBase
    {
        private RepositoryData selectedRepository;

        public RepositoryData[] Repositories { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public RepositoryData SelectedRepository
        {
            get => selectedRepository ?? Repositories?.FirstOrDefault();
            set => SetProperty(ref selectedRepository, value);
        }

        /// <summary>The project to create; null until the form is confirmed.</summary>
        public ProjectData CreateProject { get; private set; }

        public void OnOkButtonClick()
        {
            CreateProject = new ProjectData { Name = Name, Description = Description, RepositoryID = SelectedRepository?.ID };
        }
    }
}
