/*
 * The "EDMD" server module that hosts the collaboration services in the design environment. Its
 * constructor builds a MEF container over this assembly, has it fill the module's imported hosting
 * and UI services, and then initializes them. It registers two commands that open the
 * collaboration window and the baseline import window, and these are visible only when the current
 * view belongs to a PCB document. Selected document notifications are passed on to the UI service
 * so that it can react to a change of the current document.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Reflection;

using Melnotro.Designer.EdmdCollaboration.GUI;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.EdmdCollaboration.Interfaces.Composition;

using DXP;
using PCB;

namespace Melnotro.Designer.EdmdCollaboration
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class EdmdCollaborationModule : ServerModule
    {
        #region Constructor

        /// <summary>
        /// Imports must be satisfied before hostingService and uiService are used, because both
        /// fields stay null until SatisfyImportsOnce runs.
        /// </summary>
        public EdmdCollaborationModule(IClient client)
            : base(client, "EDMD")
        {
            Compose().SatisfyImportsOnce(this);

            hostingService.Initialize(this);
            uiService.Initialize();
        }

        /// <summary>
        /// The container covers only the parts in this assembly and is created as thread-safe. It
        /// registers itself both as an ExportProvider and as a CompositionContainer so that parts
        /// can import it, and then it returns the exported IComponentCompositionService.
        /// </summary>
        private IComponentCompositionService Compose()
        {
            //  Creates the MEF container which manage inserting the services and satisfying the imports.
            AggregateCatalog catalog = new AggregateCatalog();
            Assembly currentAsm = typeof(EdmdCollaborationModule).Assembly;
            catalog.Catalogs.Add(new AssemblyCatalog(currentAsm));
            CompositionContainer container = new CompositionContainer(catalog, true);

            AttributedModelServices.ComposeExportedValue<ExportProvider>(container, container);
            AttributedModelServices.ComposeExportedValue<CompositionContainer>(container, container);

            return container.GetExportedValue<IComponentCompositionService>();
        }
        #endregion

        /// <summary>
        /// Reports every command registered through RegisterCommand as enabled and visible whatever
        /// the view is.
        /// </summary>
        private void GetStateProc(IServerDocumentView context, ref string parameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
        {
            enabled = true;
            visible = true;
        }

        /// <summary>
        /// Wraps the handler so that any exception is shown in a message box and then rethrown,
        /// which lets the caller still see the failure.
        /// </summary>
        private void RegisterCommand(string commandName, CommandProc commandProc)
        {
            CommandLauncher.RegisterCommand(commandName, delegate(IServerDocumentView view, ref string parameters)
            {
                try
                {
                    commandProc(view, ref parameters);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString(), "EDMD Collaboration Module Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    throw;
                }
            }, GetStateProc);
        }
        protected override void InitializeCommands()
        {
            // These two commands are registered directly with their own state procedures, so the
            // message box wrapper is not applied to them.
            CommandLauncher.RegisterCommand("ShowMCADCollaborationWindow", ShowMcadCollaborationWindow, GetState_ShowMcadCollaborationWindow);
            CommandLauncher.RegisterCommand("ImportEDMDBaseline", ImportEDMDBaseline, GetState_ImportEDMDBaseline);
        }


        /// <summary>
        /// The command is always enabled but only visible when the view's owner document is of kind
        /// "PCB", compared without regard to case; a null view, a null document or any exception
        /// keeps it hidden.
        /// </summary>
        private void GetState_ShowMcadCollaborationWindow(IServerDocumentView view, ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
        {
            argEnabled = true;
            argChecked = false;
            argVisible = false;

            try
            {
                if (view != null)
                {
                    IServerDocument doc = IServerDocumentViewHelper.GetOwnerDocument(view);
                    if (doc != null && doc.GetKind().Equals("PCB", StringComparison.OrdinalIgnoreCase))
                    {
                        argVisible = true;
                    }
                }
            }
            catch
            {
                argVisible = false;
            }
        }

        /// <summary>
        /// Applies the same visibility rule as GetState_ShowMcadCollaborationWindow: visible only
        /// for views of PCB documents.
        /// </summary>
        private void GetState_ImportEDMDBaseline(IServerDocumentView view, 
                                                 ref string argParameters, 
                                                 ref bool argEnabled, 
                                                 ref bool argChecked, 
                                                 ref bool argVisible, 
                                                 ref string argCaption, 
                                                 ref string argImageFile)
        {
            argEnabled = true;
            argChecked = false;
            argVisible = false;

            try
            {
                if (view != null)
                {
                    IServerDocument doc = IServerDocumentViewHelper.GetOwnerDocument(view);
                    if (doc != null && doc.GetKind().Equals("PCB", StringComparison.OrdinalIgnoreCase))
                    {
                        argVisible = true;
                    }
                }
            }
            catch
            {
                argVisible = false;
            }
        }

        private void ShowMcadCollaborationWindow(IServerDocumentView view, ref string parameters)
        {
            uiService.ShowCollaborationUi();
        }

        private void ImportEDMDBaseline(IServerDocumentView view, ref string parameters)
        {
            uiService.ShowImportBaselineUi();
        }
        /// <summary>
        /// Returns null for every kind and file name.
        /// </summary>
        protected override IServerDocument NewDocumentInstance(string kind, string fileName)
        {
            return null;
        }

        private void DebugOutputNotification(INotification notification)
        {
            if (notification.GetNotificationType() == "melnotro.dxp.document")
                {
                }
                else if (notification.GetNotificationType() == "melnotro.dxp.documentform")
                {
                }
                else if (notification.GetNotificationType() == "melnotro.dxp.view")
                {
                }
        }

        /// <summary>
        /// The base handler runs first. Of the notification types, only document notifications are
        /// handled, and within those only codes 19, 3 and 10, which all make the UI service refresh
        /// for the current document; every other type and code is ignored here.
        /// </summary>
        protected override void ReceiveNotificationImpl(INotification notification)
        {
            base.ReceiveNotificationImpl(notification);

            int code = notification.GetNotificationCode();

            switch (notification.GetNotificationType())
            {
                case "melnotro.dxp.document":
                    {
                        switch (code)
                        {
                            //Notification when a document is hidden or shown on screen. Notification is raised both for hiding and showing.
                            case 19:
                                uiService.OnCurrentDocumentChanged();
                                break;

                            //Notification when a document file is saved (including when new file is created)
                            case 3:
                                uiService.OnCurrentDocumentChanged();
                                break;

                            //Notification when an open document is merged (File->Merge->From file... ) with a new document
                            case 10:
                                uiService.OnCurrentDocumentChanged();
                                break;
                        }
                        break;
                    }
            }
           
        }

        /// <summary>
        /// Filled by the MEF composition in the constructor; initialized there with this module.
        /// </summary>
        [ImportAttribute]
        IHostingService hostingService;

        [ImportAttribute]
        IUiService uiService;
    }
}
