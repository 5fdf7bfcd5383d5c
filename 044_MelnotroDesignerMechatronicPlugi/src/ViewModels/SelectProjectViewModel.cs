/*
 * Copies a given sequence of project view models once, at construction, into an observable
 * collection so a project list can bind to it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class SelectProjectViewModel : ViewModelBase
    {
        public ObservableCollection<ProjectDataViewModel> ListOfProjects{ get; }

        public SelectProjectViewModel(IEnumerable<ProjectDataViewModel> data)
        {
            this.ListOfProjects = new(data);
        }
    }
}
