/*
 * Connects the add-in to an NX session. Initialize stores the session and subscribes to
 * work-part-changed and part-opened events, and those events become project-service and
 * document-service calls, so the current document and its change notification follow what NX
 * displays. The class also answers host capability queries, resolves the active managed project
 * assembly and finds or opens parts. It creates new assembly parts, either through Teamcenter
 * helpers or from a local template, and asks the user for a PCB assembly. Initialize must run
 * before any member that reads McadSession. The second export reports an empty PDM name.
 */
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NXOpen;
using NXOpen.Assemblies;
using NXOpenUI;

namespace Melnotro.Designer.Mcad.NXAddIn.HostApplication
{
    /// <summary>
    /// Exported under both its own type and the interface, so importers of either contract can
    /// receive it. The three imported services below are filled in by composition, not by a
    /// constructor.
    /// </summary>
    [Export(typeof(HostingService))]
    [Export(typeof(IHostingEnvironmentService))]
    public class HostingService : IHostingEnvironmentService, IApplicationSpecific
    {
        [Import]
        private IProjectService projectService;
        [Import]
        private IDocumentService documentService;
        [Import]
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Starts true. Changes go through the BoardModificationEnabled property so that
        /// subscribers are notified.
        /// </summary>
        private bool boardModificationEnabled = true;
        public event EventHandler<object> BoardModificationEnabledChanged;
        public event EventHandler<string> BeforeDocumentSave;

        /// <summary>
        /// Null until Initialize runs.
        /// </summary>
        public Session McadSession { get; private set; }
        public NXOpen.Part PartFromOpenDocument { get; private set; }
        public bool BlockChangeEvent { get; set; }

        #region Initialization / shutdown

        /// <summary>
        /// Also sets fully-load as the session's part load option for later opens. DocumentOpened
        /// still calls LoadFully for any part that arrives partially loaded.
        /// </summary>
        public void Initialize(NXOpen.Session mcadSession)
        {
            McadSession = mcadSession;
            McadSession.Parts.AddWorkPartChangedHandler((PartCollection.WorkPartChangedHandler)ActiveDocumentChanged);
            McadSession.Parts.AddPartOpenedHandler((PartCollection.PartOpenedHandler)DocumentOpened);
            McadSession.Parts.LoadOptions.PartLoadOption = NXOpen.LoadOptions.LoadOption.FullyLoad;
        }
        #endregion Initialization / shutdown
        #region IHostingEnvironmentService 

        /// <summary>
        /// Fixed capability answers for the NX host: board data comparisons are case-sensitive, the
        /// repository domain is Windows, and modal error dialogs are allowed.
        /// </summary>
        public bool BoardDataCaseSensitive => true;
        public RepositoryDomain Domain => RepositoryDomain.Windows;
        public HostingApplicationType HostApp => HostingApplicationType.DXDesignerMechatronic;
        public bool AllowsModalErrorDialogs => true;
        public string DefaultProjectsFolder
        { get
            {
                // Outside Teamcenter mode this is the user's Personal (Documents) folder. In
                // Teamcenter mode the value comes from the Teamcenter helpers.
                if (!ImportExportSettings.IsTeamCenterMode)
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                return TeamCenterFileExtensions.DefaultProjectsFolder;
            }
        }
        public HostProduct HostProduct => HostProduct.NX;
        public bool BoardModificationEnabled
        {
            get => boardModificationEnabled;
            // Assigning the current value does nothing. Only a real change raises
            // BoardModificationEnabledChanged, with the service passed as both sender and
            // argument.
            set
            {
                if (boardModificationEnabled == value)
                    return;
                boardModificationEnabled = value;
                BoardModificationEnabledChanged?.Invoke(this, this);
            }
        }
        // support multiboard for NX
        public bool IsMultiboardSupported => true;
        public bool IsHarnessSupported => false;

        /// <summary>
        /// Prefers the active project context's assembly and otherwise uses the prototype of the
        /// collaboration root component. Either candidate is returned only if it is a Part with a
        /// non-empty managed-project GUID parameter in the Melnotro_NX_CollaborationAttribSet set,
        /// so an assembly without that parameter yields null.
        /// </summary>
        public NXOpen.Part ActiveAssembly()
        {
            Part retVal = (documentService.ActiveProjectContext != null
                ? (object)documentService.ActiveProjectContext.ProjectAssembly
                : NXCollaboration.AssemblyManager.GetInstance().GetRootComponent()?.Prototype) as Part;
            if (retVal == null)
                return null;
            var attribute = ParamsStorage.GetParameter(retVal, "Melnotro_NX_CollaborationAttribSet", 
                ParamsStorage.ProjectParameterManagedProjectGuid, false);
            if (string.IsNullOrEmpty(attribute))
                return null;
            return retVal;
        }


        // Get List of All Open Parts
        public IEnumerable<Part> GetAllParts()
        {
            // OfType is deferred, so enumerating the result later reflects the parts open at that
            // moment.
            return McadSession.Parts.OfType<Part>();
        }

        // Get open part or load it from file
        public NXOpen.Part GetOrLoadPart(string fileName)
        {
            // Matches on file name only, ignoring folders. With fileName D:\b\x.prt, an already
            // open part at C:\a\x.prt is returned instead of opening the requested file.
            var retVal = McadSession.Parts.OfType<Part>().FirstOrDefault(
                p => Path.GetFileName(p.FullPath) == Path.GetFileName(fileName));
            if (retVal != null)
                return retVal;
            // A missing file yields null instead of calling Open. The load status returned by Open
            // is discarded.
            if (!File.Exists(fileName))
                return null;
            return McadSession.Parts.Open(fileName, out _);
        }

        /// <summary>
        /// Handler for NX work-part changes, skipped while the document service suspends
        /// notifications. The current document follows the root component of the displayed part,
        /// not the part passed in. With no displayed assembly root, the project context is cleared
        /// and listeners receive an empty name.
        /// </summary>
        private void ActiveDocumentChanged(BasePart document)
        {
            if (documentService.ActiveDocNotificationSuspended) return;
            Component root = McadSession.Parts.Display?.ComponentAssembly.RootComponent;
            string partName = string.Empty;
            if (root != null)
            {
                partName = root.DisplayName;
                projectService.SetCurrentDocument(partName);
                // Board modification is switched back on when the newly current document has no
                // project.
                if (projectService.CurrentProject == null && !BoardModificationEnabled)
                {
                    BoardModificationEnabled = true;
                }
            }
            else
            {
                projectService.SetCurrentDocument(null);
                documentService.ActiveProjectContext = null;
            }

            ((DocumentService)documentService).RaiseCurrentDocumentChanged(partName);
        }

        /// <summary>
        /// Handler for NX part-opened events, ignored while the document service is listing
        /// projects. documentService must be the concrete DocumentService or the cast throws.
        /// PartFromOpenDocument is non-null only while SetCurrentDocument and
        /// RaiseCurrentDocumentChanged run, and it is reset to null on every exit.
        /// </summary>
        private void DocumentOpened(BasePart document)
        {
            var docService = (DocumentService)documentService;
            if (!docService.IsGettingProjectsMode && document != null)
            {
                // Partially loaded parts are loaded fully before their component assembly is
                // inspected.
                if (!document.IsFullyLoaded)
                {
                    document.LoadFully();
                }

                // ignore if opened only part (not assembly)
                if (document.ComponentAssembly.RootComponent != null 
                    && McadSession.Parts.Display != document && 
                    McadSession.Parts.GetDisplayedParts().Any(x => x.UniqueIdentifier == document.UniqueIdentifier))
                {
                    PartFromOpenDocument = document as Part;
                    projectService.SetCurrentDocument(document.Name);
                    if (projectService.CurrentProject == null && !BoardModificationEnabled)
                        BoardModificationEnabled = true;
                    docService.RaiseCurrentDocumentChanged(document.Name);
                }
            }

            PartFromOpenDocument = null;
        }

        /// <summary>
        /// Returns null on failure after logging the error. In local mode, an existing file of the
        /// same name is moved aside first and then replaced, or put back if creation fails.
        /// </summary>
        internal NXOpen.NXObject CreateNewAssemblyDocument(string localFolder, string modelName, ModelAttributesMapping attributesMapping)
        {
            // Teamcenter mode hands folder, name and mapping to the Teamcenter helper. The local
            // branch below builds the part from the template manager's default assembly template.
            NXOpen.NXObject assemblyPart = null;
            if (ImportExportSettings.IsTeamCenterMode)
            {
                errorHandlingService.Logger.Debug($"Creating {modelName} in {localFolder} in teamcenter");
                assemblyPart = TeamCenterPartsExtension.CreateNewAssemblyPart(localFolder, modelName, attributesMapping);
            }
            else
            {
                FileNew fileNew1 = null;
                string templateToUse = null;
                string templateType = ModelAttributesMapping.AssemblyTemplateName;
                // Inches shows up only in the error log, if the template manager fails before its
                // default units are read.
                Part.Units c_unit = Part.Units.Inches;
                string fileToCreate = null, backupFile = null;
                try
                {

                    errorHandlingService.Logger.Debug($"Creating {modelName} in {localFolder} locally");
                    var templateManager = TemplateManager.GetInstance();
                    c_unit = templateManager.DefaultTemplateUnits;

                    string openFile = modelName + ".prt";
                    fileToCreate = Path.Combine(localFolder, openFile);
                    // The existing .prt is moved aside before the new part is committed, and is
                    // put back if the part is not created.
                    if (File.Exists(fileToCreate))
                    {
                        // A unique suffix keeps backups from colliding: Board.prt becomes
                        // Board.prt.<32 hex digits>.bak.
                        backupFile = fileToCreate + "." + Guid.NewGuid().ToString("N") + ".bak";
                        File.Move(fileToCreate, backupFile);
                    }
                    errorHandlingService.Logger.Debug($"Creating {fileToCreate}");

                    fileNew1 = McadSession.Parts.FileNew();
                    templateToUse = templateManager.DefaultAssemblyTemplate;
                    fileNew1.TemplateFileName = templateToUse;
                    // Returning here still runs the finally block, which restores any backup
                    // because assemblyPart is still null.
                    if (string.IsNullOrEmpty(fileNew1.TemplateFileName))
                    {
                        errorHandlingService.LogError($"Can't create assembly '{modelName}' due to template not found");
                        return null;
                    }
                    errorHandlingService.Logger.Debug($"Template to use {templateManager.DefaultAssemblyTemplate}");

                    fileNew1.UseBlankTemplate = false;
                    fileNew1.ApplicationName = templateType;
                    fileNew1.Units = c_unit;
                    fileNew1.RelationType = "";
                    fileNew1.UsesMasterModel = "No";
                    fileNew1.TemplateType = FileNewTemplateType.Item;
                    fileNew1.ItemType = "";
                    fileNew1.Specialization = "";
                    fileNew1.SetCanCreateAltrep(false);
                    fileNew1.NewFileName = fileToCreate;
                    fileNew1.MasterFileName = "";
                    // The new part becomes the displayed part while other displayed parts may stay
                    // open.
                    fileNew1.MakeDisplayedPart = true;
                    fileNew1.DisplayPartOption = DisplayPartOption.AllowAdditional;

                    assemblyPart = fileNew1.Commit();
                }
                catch (NXOpen.NXException ex)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError($"Cannot create assembly '{modelName}' with template '{templateToUse}' type='{templateType}' units='{c_unit}'", ex);
                    return null;
                }
                finally {
                    // The builder is destroyed first. After a failed commit, any partial file is
                    // deleted and the backup is moved back; after a successful commit, the backup
                    // is deleted.
                    fileNew1?.Destroy();
                    if (backupFile != null)
                    {
                        if (assemblyPart == null)
                        {
                            if (File.Exists(fileToCreate))
                                File.Delete(fileToCreate);
                            File.Move(backupFile, fileToCreate);
                        }
                        else
                            File.Delete(backupFile);
                    }
                }
            }

            // Reached only when the Teamcenter helper or Commit returned null, because the local
            // error paths above have already logged and returned.
            if (assemblyPart == null)
                errorHandlingService.LogError($"Can't create assembly '{modelName}'");

            return assemblyPart;
        }

        /// <summary>
        /// Linear scan for the first open Part whose Name equals projectName exactly (ordinal,
        /// case-sensitive). Returns null when none matches.
        /// </summary>
        internal NXOpen.Part GetAssemblyByName(string projectName)
        {
            NXOpen.Part newOne = null;
            foreach (var obj in McadSession.Parts)
            {
                if (obj is NXOpen.Part part)
                {
                    if (part.Name == projectName)
                    {
                        newOne = part;
                        break;
                    }
                }
            }

            return newOne;
        }

        // Browse For File
        public string GetPathToPcbAssembly()
        {
            // In Teamcenter mode the user types a part number, which is resolved to a database
            // path. Cancelling or entering an unknown number returns an empty string, whereas
            // cancelling the local file dialog returns null.
            if (ImportExportSettings.IsTeamCenterMode)
            {
                var teamcenterId = NXInputBox.GetInputString("Give the PCB Teamcenter Part Number:", "Select PCB", "");
                if (string.IsNullOrEmpty(teamcenterId))
                    return string.Empty;
                string dsPath = TeamCenterFileExtensions.FindPartByPartIdentifierAndReturnDbPath(teamcenterId);
                if (string.IsNullOrEmpty(dsPath))
                {
                    NXOpen.UI.GetUI().NXMessageBox.Show("Error", NXMessageBox.DialogType.Error, $"File not found: {teamcenterId}");
                    return string.Empty;
                }
                return dsPath;
            }
            else
            {
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog
                {
                    Multiselect = false,
                    Filter = "PCB Assembly Files (*.prt)|*.prt"
                };
                var r = ofd.ShowDialog();
                if (r != System.Windows.Forms.DialogResult.OK)
                    return null;

                return ofd.FileName;
            }
        }

        /// <summary>
        /// Both command entry points ignore their arguments and do nothing.
        /// </summary>
        public void ExecuteApplicationCommand(string command, string parameters)
        {
        }
        public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
        {
        }

        public IntPtr GetTopWindowHandle()
        {
            // Falls back to IntPtr.Zero. MainWindowHandle itself is zero when the process has no
            // main window.
            var CurProcess = Process.GetCurrentProcess();
            if (CurProcess == null)
                return IntPtr.Zero;
            return CurProcess.MainWindowHandle;
        }

        /// <summary>
        /// The interface form wraps the raw handle in NativeWindowWrapper so it can be handed out
        /// as an IWin32Window.
        /// </summary>
        System.Windows.Forms.IWin32Window IHostingEnvironmentService.GetTopWindowHandle() => new NativeWindowWrapper(GetTopWindowHandle());

        public bool InTestMode()
        {
            return false;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.DXDesignerMechatronic;
        }

        private void RaiseBeforeDocumentSave(string name)
        {
            BeforeDocumentSave?.Invoke(this, name);
        }
        #endregion IHostingEnvironmentService
    }

    /// <summary>
    /// PDM service export whose name is always empty.
    /// </summary>
    [Export(typeof(IPdmService))]
    public class PdmService : IPdmService
    {
        public string PdmName => "";
    }
}
