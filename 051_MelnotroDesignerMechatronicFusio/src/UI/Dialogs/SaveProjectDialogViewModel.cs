/*
 * View model for choosing a save location in a tree of host projects and folders. The constructor
 * starts LoadProjects on a worker thread, which adds one top-level node per project. Selecting a
 * node recomputes Path and IdPath and, the first time, starts FillTree on a worker thread to add
 * that node's child folders. VisibleMessage, MessageText and IsEnableWindow show progress and
 * disable the window while loading. Nodes are added to the bound collections through the
 * application dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI.Dialogs
{
    public class SaveProjectDialogViewModel : ViewModelBase
    {
        private string path;
        public string IdPath { get; set; }
        public string Path
        {
            get { return path; }
            set
            {
                SetProperty(ref path, value);
            }
        }

        public ObservableCollection<Node> TreeItems { get; set; } = new ObservableCollection<Node>();

        private Node selectedTreeElement;
        public Node SelectedTreeElement
        {
            get { return selectedTreeElement; }
            set
            {
                // Reselecting the same node returns early, so path updates and loading happen only
                // when the selection actually changes.
                if (SelectedTreeElement == value)
                    return;

                SetProperty(ref selectedTreeElement, value);

                IsEnableSaveButton = SelectedTreeElement != null;
                UpdatePath();

                // Only nodes whose folders have not been loaded yet start a load; FillTree sets
                // IsLoaded after it has added the folders.
                if (value != null && !value.IsLoaded)
                {
                    Task.Run(() => FillTree(selectedTreeElement.Model, selectedTreeElement));
                }
            }
        }

        private bool isEnableSaveButton;

        public bool IsEnableSaveButton
        {
            get { return isEnableSaveButton; }
            set
            {
                SetProperty(ref isEnableSaveButton, value);
            }
        }

        public List<IFusionNode> ListProject { get; set; }

        private readonly FusionApplication fusionApplication;

        private Visibility visibleMessage;

        public Visibility VisibleMessage
        {
            get { return visibleMessage; }
            set
            {
                SetProperty(ref visibleMessage, value);
            }
        }

        private string messageText;

        public string MessageText
        {
            get { return messageText; }
            set
            {
                SetProperty(ref messageText, value);
            }
        }
        private bool isEnableWindow;

        public bool IsEnableWindow
        {
            get { return isEnableWindow; }
            set
            {
                SetProperty(ref isEnableWindow, value);
            }
        }

        public ICommand AddProjectCommand { get; set; }
        public ICommand AddFolderCommand { get; set; }
        public ICommand DeleteFolderCommand { get; set; }
        public Action CloseDialog { get; set; }

        public SaveProjectDialogViewModel()
        {
            fusionApplication = FusionApplication.Get();
            InitialCommands();
            UpdatePath();
            // OnlyOnFaulted makes this continuation run only when LoadProjects throws. It shows
            // the innermost exception's message and re-enables the window.
            Task.Run(() => LoadProjects()).ContinueWith(t =>
            {
                MessageText = t.Exception.GetBaseException().Message;
                IsEnableWindow = true;
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void LoadProjects()
        {
            MessageText = LocalizedStrings.HeaderLoading;
            IsEnableWindow = false;
            VisibleMessage = Visibility.Visible;
            ListProject = fusionApplication.GetProjectNodes().ToList();
            int i = 0;
            foreach (var item in ListProject)
            {
                // Progress counts the projects already added, so with 3 projects the text reads
                // 0/3, 1/3, then 2/3. The final count never appears because the message is hidden
                // after the loop.
                MessageText = $"{LocalizedStrings.HeaderLoading}  {i}/{ListProject.Count}";
                var project = new Node(item.Name, null, FusionNodeType.Project, true)
                {
                    Model = item
                };
                // Invoke runs the add on the UI thread and waits for it to finish before the next
                // project.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    TreeItems.Add(project);
                });
                i++;
            }
            IsEnableWindow = true;
            VisibleMessage = Visibility.Hidden;
        }

        /// <summary>
        /// Adds one child node per entry in the given host node's ChildFolders, parented to
        /// projectNode and marked old. If the host node or its folder list is null, or the node is
        /// already loaded, it returns without changes. The finally block re-enables the window on
        /// every exit, including an exception.
        /// </summary>
        private void FillTree(IFusionNode project, Node projectNode)
        {
            try
            {
                MessageText = projectNode.Name + " " + LocalizedStrings.Loading;
                IsEnableWindow = false;
                VisibleMessage = Visibility.Visible;
                var files = project?.ChildFolders;
                if (files == null)
                {
                    IsEnableWindow = true;
                    VisibleMessage = Visibility.Collapsed;
                    return;
                }

                if (projectNode.IsLoaded)
                {
                    IsEnableWindow = true;
                    VisibleMessage = Visibility.Collapsed;
                    return;
                }

                foreach (var folder in files)
                {
                    var nodeFolder = new Node(folder, projectNode, true);
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        projectNode.Children.Add(nodeFolder);
                    });
                }
                projectNode.IsLoaded = true;
                VisibleMessage = Visibility.Hidden;
            }
            finally
            {
                IsEnableWindow = true;
            }
        }



        /// <summary>
        /// Recomputes the paths and always returns true, so Save always closes the dialog with the
        /// current selection.
        /// </summary>
        public bool Accept()
        {
            UpdatePath();
            return true;
        }

        /// <summary>
        /// Walks from the selected node up through Parent links, prepending each name. A folder
        /// Docs under project P gives Path "P\Docs\", with a trailing separator. IdPath is built
        /// the same way from Model.Id, with an empty segment for any node without a Model. With no
        /// selection, both are empty.
        /// </summary>
        public void UpdatePath()
        {
            Path = string.Empty;
            IdPath = string.Empty;
            var element = selectedTreeElement;
            while (element != null)
            {
                IdPath = element.Model?.Id + "\\" + IdPath;
                Path = element.Name + "\\" + Path;
                element = element.Parent;
            }
        }

        private void InitialCommands()
        {
            // Adds a root project node with a localized default name; it is not marked old, so it
            // can be deleted.
            AddProjectCommand = new RelayCommand<object>(o =>
            {
                TreeItems.Add(new Node(LocalizedStrings.NewProject, null, FusionNodeType.Project));
            });

            // The can-execute check requires a selection, so the new folder is added under the
            // selected node.
            AddFolderCommand = new RelayCommand<object>(o =>
            {
                if (SelectedTreeElement != null)
                {
                    SelectedTreeElement.Children.Add(new Node(LocalizedStrings.NewFolder, SelectedTreeElement, FusionNodeType.Folder));
                }
                else
                {
                    TreeItems.Add(new Node(LocalizedStrings.NewFolder, null, FusionNodeType.Folder));
                }
            }, s => SelectedTreeElement != null);

            // Root nodes have no Parent and are removed from TreeItems; other nodes are removed
            // from their parent's Children. Nodes with IsOld set, such as those read from the
            // host, cannot be deleted.
            DeleteFolderCommand = new RelayCommand<object>(o =>
            {
                if (SelectedTreeElement.Parent == null)
                {
                    TreeItems.Remove(SelectedTreeElement);
                    return;
                }
                selectedTreeElement.Parent.Children.Remove(SelectedTreeElement);
            }, s => SelectedTreeElement != null && !SelectedTreeElement.IsOld);
        }
    }
}
