/*
 * Holds one project's descriptive data as plain settable auto-properties for binding; none of them
 * raises a change notification.
 */
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class ProjectDataViewModel : ViewModelBase
    {
        public string Name { get; set; }
        public string Author { get; set; }
        public DateTime Created { get; set; }
        public DateTime LastModified { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
    }
}
