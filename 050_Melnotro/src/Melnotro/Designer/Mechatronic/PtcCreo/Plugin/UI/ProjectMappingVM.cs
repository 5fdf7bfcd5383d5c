/*
 * Combines all project mapping items into one resolved flag for the mapping dialog. The
 * constructor subscribes to every item and computes the flag. Every item change is forwarded to
 * this object's listeners. A change of an item's IsResolved recomputes the flag, and a change of
 * the root item's folder fills the empty folders of the other items. Show opens the dialog over
 * this view model modally.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI
{
    public class ProjectMappingVM : INotifyPropertyChanged
    {
        public List<ProjectMappingItemVM> Items { get; private set; } = null;
        public string RootProjectName { get; private set; } = null;

        private bool isResolved = false;
        public bool IsResolved
        {
            get => isResolved;
            private set
            {
                isResolved = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ProjectMappingVM(List<ProjectMappingItemVM> items, string rootProjectName)
        {
            RootProjectName = rootProjectName;
            Items = items;

            // Attach OnProjectModelNameUpdated event
            foreach (var item in items) {
                item.PropertyChanged += OnItemPropertyChanged;
            }

            UpdateState();
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwarded with the item as sender, so listeners of this object also see item changes
            // under the item's property names.
            PropertyChanged?.Invoke(sender, e);

            switch(e.PropertyName) {
            case nameof(ProjectMappingItemVM.IsResolved):
                this.UpdateState();
                break;
            case nameof(ProjectMappingItemVM.Folder):
                OnChildFolderUpdated(sender);
                break;
            }
        }

        public bool Show()
        {
            MbaProjectMapping dialog = new MbaProjectMapping(this);
            return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        private void OnChildFolderUpdated(object sender)
        {
            var item = sender as ProjectMappingItemVM;
            if (item == null) {
                return;
            }
            if (!item.IsRootProject) {
                // Folder updated by child item, changes not affect other items
                return;
            }
            if (string.IsNullOrEmpty(item.Folder)) {
                return;
            }

            // Set all other items to root folder with default filenames
            foreach (var other in this.Items)
            {
                // The root item itself is skipped here because its folder is set. Setting
                // ModelPathName on another item raises its Folder change, which re-enters
                // OnChildFolderUpdated and returns there when that item is not the root.
                if (!string.IsNullOrEmpty(other.Folder)) {
                    continue; // Folder already set, do not reset user input
                }

                // An item keeps its own name if it has one and otherwise gets its default file
                // name. For example, root folder C:\p and default Sensor.asm give C:\p\Sensor.asm.
                other.ModelPathName = Path.Combine(item.Folder,
                    string.IsNullOrEmpty(other.ModelName) ? other.DefaultModelFileName : other.ModelName);
            }
        }

        private void UpdateState()
        {
            // With no items the flag becomes true. Once one item is unresolved, && skips reading
            // the rest.
            bool isAllResolved = true;
            foreach (var item in Items) {
                isAllResolved = isAllResolved && item.IsResolved;
            }
            if (isAllResolved != IsResolved) {
                IsResolved = isAllResolved;
            }
        }


        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
