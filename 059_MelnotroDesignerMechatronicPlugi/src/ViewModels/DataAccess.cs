/*
 * Exposes one flag telling the owning project form whether a project row is selected, raising
 * PropertyChanged so a binding can follow it.
 */
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    /// <summary>
    /// The data context of SelectProjectForm: whether a project row is selected (enables Open).
    /// </summary>
    public class DataAccess : INotifyPropertyChanged
    {
        private bool isProjectSelected;

        public DataAccess(SelectProjectForm form)
        {
            Form = form;
        }

        public SelectProjectForm Form { get; }

        public bool IsProjectSelected
        {
            get => isProjectSelected;
            set
            {
                // The early return makes the event fire only on a real change, for example false
                // to true, not on repeated equal assignments.
                if (isProjectSelected == value)
                    return;
                isProjectSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsProjectSelected)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
