/*
 * Pairs a group name with a list of T items. The list is created once and never replaced, so
 * callers fill it in place.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.Infrastructure.Collections;

    public class GroupViewModel<T> : ViewModelBase
    {
        private string groupName;

        public GroupViewModel()
        {
            this.Items = new ObservableList<T>();
        }

        public string GroupName
        {
            get => this.groupName;
            set => this.Set(ref this.groupName, value);
        }

        public ObservableList<T> Items { get; }
    }
}
