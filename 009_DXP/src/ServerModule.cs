/*
 * An abstract base for a server module that a host client drives through COM late binding. The
 * constructor records the client and the module in GlobalVars and builds a command launcher named
 * after the module. It then calls the InitializeCommands and RegisterOptionsPages hooks. Each
 * dispatch-visible method forwards to a protected virtual *Impl method, so subclasses change
 * behaviour by overriding those. The base class tracks documents and views in lists, keeps options
 * page creators in a name-keyed map, and caches the client's technology sets until the client
 * reports them stale.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;

namespace DXP
{
    /// <summary>
    /// AutoDispatch exposes the public members to late-bound COM callers, and the DispId attributes
    /// fix the ids those callers use.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class ServerModule : SupportService, IServerModule, IServerSecurity, IServerOptions
    {
        private string moduleName;
        /// <summary>
        /// Built once in the constructor and handed out by GetCommandLauncherImpl unless a subclass
        /// overrides that hook.
        /// </summary>
        private ICommandLauncher commandLauncher;
        /// <summary>
        /// Stays null until CreateProcessControl runs, so the ProcessControl property can return
        /// null.
        /// </summary>
        private IProcessControl processControl;
        /// <summary>
        /// Insertion order matters because Internal_GetViews reads views by position.
        /// </summary>
        private IList<IServerView> serverViews = new List<IServerView>();
        /// <summary>
        /// Filled by CreateDocumentShowOrHideImpl and emptied by DestroyDocumentImpl, and
        /// Internal_GetDocuments reads it by position.
        /// </summary>
        private IList<IServerDocument> documents = new List<IServerDocument>();
        /// <summary>
        /// A second registration under the same page name replaces the earlier creator.
        /// </summary>
        private IDictionary<string, DelegateCreateOptionsPage> optionsPages = new Dictionary<string, DelegateCreateOptionsPage>();
        /// <summary>
        /// A validity token the client writes through a ref argument; zero means the technology
        /// sets have not been fetched yet.
        /// </summary>
        private UInt32 licenseInfoValidAt;
        /// <summary>
        /// Null until the first IsTechnologySetSupported call fills it from the client.
        /// </summary>
        private string[] technologySets;

        /// <summary>
        /// Subclasses implement this factory, and it is reached through
        /// NewDocumentInstanceShowOrHide, whose default drops the show-in-tree flag.
        /// </summary>
        protected abstract IServerDocument NewDocumentInstance(string argKind, string argFileName);

        /// <summary>
        /// The order of steps matters: GlobalVars is set before any hook runs, and moduleName is
        /// set before CreateCommandLauncher, which needs the name. The two hooks are virtual calls
        /// made from the base constructor, so an override runs before the derived constructor body.
        /// </summary>
        public ServerModule(IClient argClient, String argName)
        {
            GlobalVars.Client = argClient;
            GlobalVars.Server = this;
            moduleName = argName;
            CreateCommandLauncher();
            processControl = null;
            InitializeCommands();
            RegisterOptionsPages();
        }

        /// <summary>
        /// Goes through the virtual hook so that a subclass can supply a different launcher.
        /// </summary>
        public ICommandLauncher CommandLauncher
        {
            get { return GetCommandLauncherImpl(); }
        }

        public int DocumentCount
        {
            get { return documents.Count; }
        }

        public UInt32 Handle
        {
            // The instance handle is cast through long to UInt32, so on a 64-bit process an address
            // above 32 bits would be cut off.
            get { return unchecked((UInt32)Marshal.GetHINSTANCE(GetType().Module).ToInt64()); }
        }

        public string ModuleName
        {
            get { return moduleName; }
        }

        public IProcessControl ProcessControl
        {
            get { return processControl; }
        }

        /// <summary>
        /// Private, and reachable from COM only through GetViewCount.
        /// </summary>
        private int ViewCount
        {
            get { return serverViews.Count; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x74)]
        public void ApplicationIdle()
        {
            ApplicationIdleImpl();
        }

        [DispId(0x76)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_CreateDocument(string argKind, string argFileName)
        {
            return CreateDocumentImpl(argKind, argFileName);
        }

        [DispId(0x86)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_CreateDocumentShowOrHide(
            string argKind,
            string argFileName,
            [MarshalAs(UnmanagedType.VariantBool)] bool argIsShowInTree
        )
        {
            return CreateDocumentShowOrHideImpl(argKind, argFileName, argIsShowInTree);
        }

        [DispId(0x77)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void DestroyDocument(object argDocument)
        {
            // The as cast turns an object that is not an IServerDocument into null before it
            // reaches the hook.
            DestroyDocumentImpl(argDocument as IServerDocument);
        }

        [DispId(120)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_GetClient()
        {
            return GlobalVars.Client;
        }

        [DispId(0x79)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_GetCommandLauncher()
        {
            return this.CommandLauncher;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x7a)]
        public int GetDocumentCount()
        {
            return DocumentCount;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7b)]
        public object Internal_GetDocuments(int argIndex)
        {
            // Any index at or past the count returns null instead of throwing; with two documents,
            // index 2 gives null.
            return (argIndex < documents.Count) ? documents[argIndex] : null;
        }

        [DispId(0x7c)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public uint GetHandle()
        {
            return Handle;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x7d)]
        public string GetModuleName()
        {
            return ModuleName;
        }

        [DispId(0x7e)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_GetProcessControl()
        {
            return this.ProcessControl;
        }

        [DispId(0x7f)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetViewCount()
        {
            return ViewCount;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x80)]
        public object Internal_GetViews(int argIndex)
        {
            // Same bound rule as Internal_GetDocuments: an index at or past the view count returns
            // null.
            return (argIndex < serverViews.Count) ? serverViews[argIndex] : null;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x81)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateOptionsView(string argName)
        {
            return CreateOptionsViewImpl(argName);
        }

        [DispId(130)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateServerView(string argName)
        {
            return CreateServerViewImpl(argName);
        }

        [DispId(0x84)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void RemoveServerView(object argView)
        {
            // An object that is not an IServerView arrives at the hook as null.
            RemoveServerViewImpl(argView as IServerView);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x85)]
        public void AddServerView(object argView)
        {
            AddServerViewImpl(argView as IServerView);
        }

        [DispId(0x83)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateServerDocView(string argName, object argDocument)
        {
            // A document argument that is not an IServerDocument is passed on as null.
            return CreateServerDocViewImpl(argName, argDocument as IServerDocument);
        }

        [DispId(0x75)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ReceiveNotification(object argNotification)
        {
            ReceiveNotificationImpl(argNotification as INotification);
        }

        [DispId(0x2a5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public object Internal_CreateOptionsPageByName(string argOptionsPageName)
        {
            return CreateOptionsPageByNameImpl(argOptionsPageName);
        }

        [DispId(0x2a6)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void FlushOptions()
        {
            FlushOptionsImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2a7)]
        public void ReloadOptions()
        {
            ReloadOptionsImpl();
        }

        [DispId(0x273)]
        public bool IsTechnologySetSupported([MarshalAs(UnmanagedType.BStr)] string argTechnologySet)
        {
            // Refreshes the cache first, so a stale or missing list is fetched again before the
            // lookup.
            CheckTechnologySets();

            // Array.IndexOf uses exact string equality, and the split does not trim spaces. For
            // "A, B" the entries are "A" and " B", so "B" is not found.
            return Array.IndexOf(technologySets, argTechnologySet) != -1;
        }

        protected virtual void ApplicationIdleImpl()
        {
        }

        protected virtual IServerDocument CreateDocumentImpl(string argKind, string argFileName)
        {
            // The default routes creation through IServerModuleHelper and passes true for showing
            // the document in the tree.
            return IServerModuleHelper.CreateDocumentShowOrHide((IServerModule)this, argKind, argFileName, true);
        }

        protected virtual IServerDocument CreateDocumentShowOrHideImpl(
            string argKind,
            string argFileName,
            bool argIsShowInTree
        )
        {
            // Returns null when the factory yields nothing, and in that case the document list is
            // left unchanged.
            IServerDocument serverDocument = NewDocumentInstanceShowOrHide(argKind, argFileName, argIsShowInTree);
            if (serverDocument != null)
            {
                // If the factory returns an instance that is already tracked, the Contains check
                // keeps it from being added twice.
                if (!documents.Contains(serverDocument))
                {
                    documents.Add(serverDocument);
                }
                return serverDocument;
            }
            return null;
        }

        /// <summary>
        /// Returns null unless a subclass overrides it; the same holds for the options view and
        /// server view factories below.
        /// </summary>
        protected virtual IServerDocumentView CreateServerDocViewImpl(string argName, IServerDocument argDocument)
        {
            return null;
        }

        protected virtual IDocumentOptionsView CreateOptionsViewImpl(string argName)
        {
            return null;
        }

        protected virtual void AddServerViewImpl(IServerView argView)
        {
            // Null views are ignored, so serverViews never holds null from this path.
            if (argView == null)
            {
                return;
            }
            serverViews.Add(argView);
        }

        protected virtual IServerView CreateServerViewImpl(string argName)
        {
            return null;
        }

        protected virtual void RemoveServerViewImpl(IServerView argView)
        {
            // List.Remove does nothing when the view is not in the list.
            serverViews.Remove(argView);
        }

        protected virtual void DestroyDocumentImpl(IServerDocument argDocument)
        {
            // Removing a document that is not tracked, or null, leaves the list unchanged.
            documents.Remove(argDocument);
            argDocument = null;
        }

        protected virtual ICommandLauncher GetCommandLauncherImpl()
        {
            return commandLauncher;
        }

        protected virtual IServerDocument NewDocumentInstanceShowOrHide(string argKind, string argFileName, bool argShowInTree)
        {
            // The default ignores argShowInTree; overrides can use it.
            return NewDocumentInstance(argKind, argFileName);
        }

        protected void RegisterOptionsPageCreator(string argOptionsPageName, DelegateCreateOptionsPage argPageCreator)
        {
            // Writing through the indexer overwrites an existing entry instead of throwing on a
            // duplicate name.
            optionsPages[argOptionsPageName] = argPageCreator;
        }

        protected virtual void ReceiveNotificationImpl(INotification argNotification)
        {
        }

        protected virtual IOptionsPage CreateOptionsPageByNameImpl(string argOptionsPageName)
        {
            IOptionsPage optionsPage = (IOptionsPage)null;
            // An unregistered name yields null. Otherwise the stored delegate is invoked on every
            // request.
            if (this.optionsPages.ContainsKey(argOptionsPageName))
                optionsPage = this.optionsPages[argOptionsPageName]();
            return optionsPage;
        }

        protected virtual void FlushOptionsImpl()
        {
        }

        protected virtual void ReloadOptionsImpl()
        {
        }

        protected virtual void RegisterOptionsPages()
        {
        }

        protected virtual void InitializeCommands()
        {
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Extends the base service names with three exact, case-sensitive names.
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "ServerModule" || argServiceName == "ServerOptions" || argServiceName == "ServerSecurity";
        }

        /// <summary>
        /// Non-virtual counterpart of AddServerViewImpl for subclasses, with the same rule of
        /// skipping nulls.
        /// </summary>
        protected void AddView(IServerView argView)
        {
            if (argView == null)
            {
                return;
            }
            serverViews.Add(argView);
        }

        private void CreateCommandLauncher()
        {
            commandLauncher = new CommandLauncher(moduleName);
        }

        private void CheckTechnologySets()
        {
            // The cache is reused only when a token exists and the client confirms that it is
            // still valid.
            if ((licenseInfoValidAt != 0) && GlobalVars.Client.LicenseInfoStillValid(licenseInfoValidAt))
            {
                return;
            }
            // The client returns a comma-separated list and updates licenseInfoValidAt through the
            // ref argument for later validity checks.
            technologySets = GlobalVars.Client.GetTechnologySets(ref licenseInfoValidAt).Split(',');
        }

        private void CreateProcessControl()
        {
            // Lazy creation, so at most one ProcessControl is made however often this is called.
            if (processControl == null)
            {
                processControl = new ProcessControl();
            }
        }
    }
}
