/*
 * Keeps track of which Creo model the add-in treats as the active document, and keeps the project
 * and document services in step with it. Initialize stores the host, adopts the model that is
 * already current, and subscribes to window, model and feature notifications. It activates all of
 * them except the feature-create ones, which are left for ActivateFeatureCreateNotifications.
 * Window occupy, vacate and change events, and model retrieval, all lead to UpdateActiveDoc. That
 * method stores the model, passes the project assembly name to the project service and raises the
 * document-changed event through a cast to CregalbeVioService.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using System;
using System.ComponentModel.Composition;

namespace CreoApp.CreoHost
{
    
    /// <summary>
    /// Exported through MEF under its interface, so the composition container fills the [Import]
    /// fields below; no constructor sets them.
    /// </summary>
    [Export(typeof(ICreoHostingService))]
    public class CreoHostingService : ICreoHostingService
    {
        public const string CreoPTCApplication = "CreoPTC";

        #region Private members
        [Import]
        IUiService uiService;

        [Import]
        IServerConnectionService serverConnectionService;

        [Import]
        IProjectService projectService;

        [Import]
        IErrorHandlingService errorHandlingService;

        [Import]
        IDocumentService documentService;

        /// <summary>
        /// Set only by Initialize. Handlers that reach hostApp.View also need CreateTaskPaneView to
        /// have run on it, because View is null until then.
        /// </summary>
        CreoApplication hostApp;

        /// <summary>
        /// Holds an assembly, a part or null; UpdateActiveDoc keeps the old value for any other
        /// model type.
        /// </summary>
        ProModel activeDoc;

        #endregion

        #region Static Methods
        public static ProAssembly OpenAssembly(string name)
        {
            var model = ProModel.RetrieveByName(name, ProModel.MdlType.PRO_ASSEMBLY);
            if (model != null)
            {
                return model.AsAssembly();
            }
            return null;
        }

        /// <summary>
        /// Reuses an existing assembly found by OpenAssembly, and adds default datum planes only to
        /// a newly created one. Returns null if creation or datum-plane creation fails.
        /// </summary>
        public static ProAssembly NewAssembly(string name)
        {
            var assembly = OpenAssembly(name);
            if (assembly != null)
                return assembly;

            assembly = ProAssembly.CreateNew(name, true);
            if (assembly == null)
            {
                return null;
            }
            // default datum features
            var success = DatumPlaneFeatures.CreateDefaultDatumPlanes(assembly, true, false);
            if(!success)
                return null;

            return assembly;
        }

        /// <summary>
        /// Uses FindByName rather than RetrieveByName, and also returns null for a found assembly
        /// whose DirectoryPath is null or empty.
        /// </summary>
        public static ProAssembly GetAssembly(string name)
        {
            var mdl = ProModel.FindByName(name, ProModel.MdlType.PRO_ASSEMBLY);
            if (mdl == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(mdl.DirectoryPath))
            {
                return null;
            }
            return mdl.AsAssembly();
        }
        #endregion

        #region Public Properties
        public CreoApplication HostApp
        {
            get
            {
                return hostApp;
            }
        }

        public ProModel ActiveDoc
        {
            get { return activeDoc; }
        }

        /// <summary>
        /// Prefers the document service's project assembly. When that is missing or not a
        /// ProAssembly, it falls back to the active document viewed as an assembly.
        /// </summary>
        public ProAssembly ActiveProjectAssembly
        {
            get
            {
                var asm = documentService.ActiveProjectContext?.ProjectAssembly as ProAssembly;
                if (asm == null)
                {
                    asm = ActiveDoc?.AsAssembly();
                }
                return asm;
            }
        }
        #endregion

        #region CreoMechatronicDesignService contract
        /// <summary>
        /// Reads the current model first, so a model that was opened before this runs becomes the
        /// active document. Handlers are wired before their notification types are activated.
        /// </summary>
        public void Initialize(CreoApplication hostApp)
        {
            this.hostApp = hostApp;
            // get current model in case some is already open
            // this can occur when manual creating kernel settings by editing env_setting.txt
            UpdateActiveDoc(ProModel.GetCurrent());

            // register to creo pro desktop events
            ProNotify.Instance.ActiveWindowChanged += CreoNotifyActiveWindowChanged;
            ProNotify.Instance.ActiveWindowOccupied += CreoNotifyActiveWindowOccupied;
            ProNotify.Instance.ActiveWindowPreVacate += CreoNotifyActiveWindowPreVacate;
            ProNotify.Instance.ModelRetrieved += Instance_ModelRetrieved;

            ProNotify.Instance.FeaturePreRedefine += CreoNotifyFeaturePreRedefine;
            ProNotify.Instance.FeaturePostRedefine += CreoNotifyFeaturePostRedefine;

            ProNotify.Instance.FeatureCreatePost += CreoNotifyFeatureCreatePost;
            ProNotify.Instance.FeatureCreatePre += CreoNotifyFeatureCreatePre;

            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_WINDOW_CHANGE_POST);
            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_WINDOW_OCCUPY_POST);
            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_WINDOW_VACATE_PRE);

            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_RIBBON_TAB_SWITCH);

            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_MODEL_RETRIEVE_POST);

            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_FEATURE_REDEFINE_PRE);
            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_FEATURE_REDEFINE_POST);

            HostApp.DestroyApplication += OnHostApplicationDestroy;
            serverConnectionService.OnLoggedInHandler += ServerConnectionService_OnLoggedInHandler;

            // The first product string includes the full path of the running host executable; the
            // second omits it.
            errorHandlingService.ConfigureLogging("CreoAddin.log");
            errorHandlingService.SetProductInformation(
                $"{LocalizedStrings.CoDesigner} {typeof(CreoHostingService).Assembly.GetName().Version}, " +
                    $"{LocalizedStrings.Creo} ({System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName})",
                $"{LocalizedStrings.CoDesigner} {typeof(CreoHostingService).Assembly.GetName().Version}, {LocalizedStrings.Creo}"
            );
        }

        #endregion
        #region Export

        #region Helpers  
        /// <summary>
        /// Associates the feature-create notifications before activating them; deactivation turns
        /// off only the two types and does not undo the association.
        /// </summary>
        internal void ActivateFeatureCreateNotifications()
        {
            ProNotify.Instance.AssociateFeatureCreateNotifications();
            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_FEATURE_CREATE_POST);
            ProNotify.Instance.ActivateNotification(ProNotify.NotifyType.PRO_FEATURE_CREATE_PRE);
        }

        internal void DeactivateFeatureCreateNotifications()
        {
            ProNotify.Instance.DeactivateNotification(ProNotify.NotifyType.PRO_FEATURE_CREATE_POST);
            ProNotify.Instance.DeactivateNotification(ProNotify.NotifyType.PRO_FEATURE_CREATE_PRE);
        }
        #endregion

        /// <summary>
        /// Id of a window that was occupied with no model, or -1; a later model retrieval into that
        /// window makes its model the active document.
        /// </summary>
        int lastOccupiedEmptyWindow = -1;
        /// <summary>
        /// Checks only which window is current, not which model arrived. Example: window 3 is
        /// occupied empty, so the id becomes 3; when a retrieval happens while window 3 is current,
        /// its model is adopted and the id returns to -1. The change event is raised on every
        /// retrieval, and twice when UpdateActiveDoc also ran.
        /// </summary>
        private void Instance_ModelRetrieved(ProModel model)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                if (lastOccupiedEmptyWindow >= 0)
                {
                    var currentW = ProWindow.CurrentGet();
                    if (currentW != null && currentW.Id == lastOccupiedEmptyWindow)
                    {
                        lastOccupiedEmptyWindow = -1;
                        var m = currentW?.GetModel();
                        UpdateActiveDoc(m);
                    }
                }
                ((CregalbeVioService)documentService).RaiseCurrentDocumentChanged(ActiveDoc?.ModelName);
            }
        }

        private int Instance_FileOpened(int mdlType, int subType, string modelName)
        {
            
            return 0;
        }

        /// <summary>
        /// Does nothing when the assembly is already active. Otherwise it opens a new assembly
        /// window, displays the model, and makes that window current and active. A null assembly
        /// throws at Equals.
        /// </summary>
        public void SetActiveAssembly(ProAssembly assembly)
        {
            if (assembly.Equals(ActiveDoc))
                return;

            var window = ProWindow.Create(assembly.ModelName, ProModel.MdlType.PRO_ASSEMBLY);
            assembly.Display();
            window.SetCurrent();
            window.Activate();
            
        }
        private void OnHostApplicationDestroy()
        {
         
        }

        /// <summary>
        /// Null clears the active document and sends null to the project service. An assembly or
        /// part becomes active. Any other type keeps the previous document but still updates the
        /// project service with ActiveProjectAssembly's name and raises the event.
        /// </summary>
        public void UpdateActiveDoc(ProModel model)
        {
            if (model == null)
            {
                activeDoc = null;   
            }
            else if (model.ModelType == ProModel.MdlType.PRO_ASSEMBLY)
            {
                activeDoc = model.AsAssembly();
            }
            else if (model.ModelType == ProModel.MdlType.PRO_PART)
            {
                activeDoc = model.AsPart();
            }

            projectService.SetCurrentDocument(model != null ? ActiveProjectAssembly?.ModelName : null);
            ((CregalbeVioService)documentService).RaiseCurrentDocumentChanged(ActiveDoc?.ModelName);
        }

        #region CREO notify wrappers
        /// <summary>
        /// Called when the feature is about to be edited
        /// </summary>
        /// <param name="feature"></param>
        private void CreoNotifyFeaturePreRedefine(ProFeature feature)
        {
        }

        /// <summary>
        /// True only when the component model's MelnotroMCAD_PartType is exactly "Component" and
        /// the component's MelnotroMCAD_IsFree3dBody is not "true". A null component, a null model
        /// or an empty part type gives false.
        /// </summary>
        private bool IsEcadPlacedComponent(ProAssemblyComponent component)
        {
            if (component == null || component.ComponentModel == null)
            {
                return false;
            }
            var partType = DocumentProperties.GetModelStringProperty(component.ComponentModel, "MelnotroMCAD_PartType");
            if (String.IsNullOrEmpty(partType))
            {
                return false;
            }
            return partType == "Component" &&
                DocumentProperties.GetStringProperty(component, "MelnotroMCAD_IsFree3dBody") != "true";
        }

        /// <summary>
        /// Called after feature editing ended
        /// </summary>
        /// <param name="feature"></param>
        private void CreoNotifyFeaturePostRedefine(ProFeature feature)
        {
            // Lets the harness mapping handle the redefined feature before the task pane view is
            // re-enabled.
            using (new ScopesLogger(errorHandlingService, false))
            {
                HarnessMappingContinuation.OnFeatureRedefinePost(feature);

                hostApp.View.SetEnabled(true);
            }
        }

        private void CreoNotifyFeatureCreatePost(ProFeature feature)
        {
            MechatronicAddin.OnFeatureCreated_Static(feature);
        }

        private void CreoNotifyFeatureCreatePre(ProFeature feature)
        {
            MechatronicAddin.OnFeaturePreCreated_Static(feature);
        }

        /// <summary>
        /// Ignores the event when both the current and the vacating window are known and differ, so
        /// vacating a window that is not current keeps the active document.
        /// </summary>
        private void CreoNotifyActiveWindowPreVacate(ProWindow window)
        {
            var currW = ProWindow.CurrentGet();
            if (currW != null && window != null && currW.Id != window.Id)
                return;

            uiService.ExceptionBarrier(() =>
            {
                UpdateActiveDoc(null);
            }, true);
        }

        /// <summary>
        /// The event is raised first with the old document's name, then again by UpdateActiveDoc
        /// with the new one. A window without a model is remembered in lastOccupiedEmptyWindow.
        /// </summary>
        private void CreoNotifyActiveWindowOccupied(ProWindow window)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                var mdl = window != null ? window.GetModel() : null; // the model can be null when Creo was closed with opened window;
                lastOccupiedEmptyWindow = mdl == null && window != null ? window.Id : -1;

                ((CregalbeVioService)documentService).RaiseCurrentDocumentChanged(ActiveDoc?.ModelName);
                UpdateActiveDoc(mdl);
            }
        }

        /// <summary>
        /// Rereads the current window's model with the same two-event order; having no window or an
        /// empty window clears the active document.
        /// </summary>
        public void RefreshCurrentDocument()
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                var mdl = ProWindow.CurrentGet()?.GetModel(); // the model can be null when Creo was closed with opened window;
                ((CregalbeVioService)documentService).RaiseCurrentDocumentChanged(ActiveDoc?.ModelName);
                UpdateActiveDoc(mdl);
            }
        }

        private void CreoNotifyActiveWindowChanged()
        {
            RefreshCurrentDocument();
            hostApp.View.Focus();
        }
       
        private int CreoNotifyRibbonTabSwitched(string fromTab, string toTab)
        {
            return 0;
        }
        #endregion

        private void ServerConnectionService_OnLoggedInHandler(object sender, ServerConnectionDataEventArgs e)
        {
        }

        #endregion
    }
}
