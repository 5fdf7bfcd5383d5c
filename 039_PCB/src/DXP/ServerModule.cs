/*
 * Implements the shared base for a server module that a host client drives through COM dispatch
 * calls. Each public method with a DispId is a thin wrapper that casts its object arguments and
 * forwards to a protected virtual Impl method, so derived modules change behaviour by overriding
 * those methods rather than the COM surface. The module keeps its own lists of documents and
 * views, a command launcher built from its name, and a table of options-page creators keyed by
 * page name. Construction publishes the client and this module through GlobalVars, then creates
 * the launcher, then runs the InitializeCommands and RegisterOptionsPages hooks in that order.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{                              
    /// <summary>
    /// AutoDispatch exposes the class to COM only through IDispatch, so late-bound callers reach
    /// members by the DispId numbers below, and changing a number changes which member a caller
    /// using that id reaches.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public abstract class ServerModule : SupportService, IServerModule, IServerSecurity, IServerOptions
	{                                               
        #region member variables
        private string                  moduleName;
        /// <summary>
        /// Views enter only through AddServerViewImpl or AddView, and both skip null, so this list
        /// never holds null.
        /// </summary>
        private IList<IServerView>      serverViews = new List<IServerView>();
        /// <summary>
        /// Documents enter only through CreateDocumentShowOrHideImpl, which skips null and
        /// duplicates, so each entry is a distinct non-null document.
        /// </summary>
        private IList<IServerDocument>  documents = new List<IServerDocument>();
        private ICommandLauncher        commandLauncher;
        private IProcessControl         processControl;
        /// <summary>
        /// Stays null until the first IsTechnologySetSupported call fills it through
        /// CheckTechnologySets.
        /// </summary>
        private string[]                technologySets;
        // a dictionary that contains delegates to create options page by name
        private IDictionary<string, DelegateCreateOptionsPage> optionsPages
            = new Dictionary<string, DelegateCreateOptionsPage>();
        /// <summary>
        /// Zero also works as the never-fetched marker, so the first technology-set check always
        /// asks the client; GetTechnologySets then writes the new count back through its ref
        /// argument.
        /// </summary>
        private uint licenseInfoValidAt                = 0;// Indicates the last edit count when license information was updated
        #endregion

        #region constructors and destructors
        //------------------------------------------
		// constructors and destructors
		//------------------------------------------
        public ServerModule(IClient argClient, string argName)
        {
            // Set first so that overrides of the hooks called later in this constructor can
            // already reach GlobalVars.Client and GlobalVars.Server.
            GlobalVars.Client = argClient;
            GlobalVars.Server = this;
            moduleName = argName;
            
            // The launcher must exist before InitializeCommands runs, because overrides register
            // their commands on it.
            CreateCommandLauncher();

            processControl = null;

            // In C#, overrides called from a base constructor run before the derived constructor
            // body, so fields the derived constructor assigns are not yet set inside
            // InitializeCommands or RegisterOptionsPages.
            InitializeCommands ();
            
            RegisterOptionsPages();
        }
        #endregion

        #region IServerModule Member

        [DispId(116)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ApplicationIdle()
        {
            ApplicationIdleImpl ();
        }

        [DispId(118)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_CreateDocument(string argKind, string argFileName)
        {
            return CreateDocumentImpl(argKind, argFileName);
        }

		[DispId(134)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_CreateDocumentShowOrHide(string argKind, string argFileName, bool argIsShowInTree)
        {
            return CreateDocumentShowOrHideImpl(argKind, argFileName, argIsShowInTree);
        }

		[DispId(119)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void DestroyDocument(object argDocument)
        {
            // The as cast turns any object that is not an IServerDocument into null, and removing
            // null finds nothing because the list never holds null.
            DestroyDocumentImpl(argDocument as IServerDocument);
        }

		[DispId(120)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetClient()
        {
            return GlobalVars.Client;
        }

		[DispId(121)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetCommandLauncher()
        {
            return this.CommandLauncher;
        }

		[DispId(122)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int GetDocumentCount()
        {
            return DocumentCount;
        }

        [DispId(123)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetDocuments(int argIndex)
        {
            // An index at or past the count gives null instead of throwing; with two documents,
            // index 2 returns null.
            if (argIndex < documents.Count)
                return documents[argIndex];
            else
                return null;
        }

		[DispId(124)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetHandle()
        {
            return UIntPtrHelper.ToObject(Handle);
        }

		[DispId(125)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string GetModuleName() 
        {
            return ModuleName;
        }

		[DispId(126)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetProcessControl()
        {
            return this.ProcessControl;
        }

		[DispId(127)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int GetViewCount()
        {
            return ViewCount;
        }

		[DispId(128)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_GetViews(int argIndex)
        {
            if (argIndex < serverViews.Count) 
                return serverViews[argIndex]; 
            else 
                return null;
        }

		[DispId(129)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_CreateOptionsView(string argName)
        {
            return this.CreateOptionsViewImpl(argName);
        }

		[DispId(130)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_CreateServerView(string argName)
        {
            return CreateServerViewImpl (argName);
        }

		[DispId(132)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void RemoveServerView(object argView)
        {
            // An object that is not an IServerView becomes null here, and removing null changes
            // nothing because the list never holds null.
            RemoveServerViewImpl (argView as IServerView);
        }

		#endregion

		[DispId(133)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void AddServerView(object argView)
        {
            // A non-view argument becomes null through the cast, and AddServerViewImpl then
            // ignores it.
            AddServerViewImpl(argView as IServerView);
        }

		[DispId(131)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public object Internal_CreateServerDocView(string argName, object argDocument)
        {
			return CreateServerDocViewImpl(argName, argDocument as IServerDocument);
        }

		public CommandLauncher CommandLauncher
        {
            get 
            { 
                // The getter goes through the virtual method so derived modules can supply their
                // own launcher. Plug-ins register their commands on it (CommandLauncher.RegisterCommand).
                return GetCommandLauncherImpl() as CommandLauncher; 
            }
        }

		[DispId(117)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ReceiveNotification(object argNotification)
        {            
            ReceiveNotificationImpl(argNotification as INotification);
        }

        public uint Handle
        {
            get 
            {
				// The module's instance handle is cut to its low 32 bits without an overflow
				// check; a handle of 0x180000000 gives 0x80000000.
				return unchecked((uint)Marshal.GetHINSTANCE(GetType().Module).ToInt64());
            }
        }

        public string ModuleName
        {
            get 
            { 
                return moduleName; 
            }
        }

        public int DocumentCount
        {
            get 
            { 
                return documents.Count; 
            }
        }

        public IProcessControl ProcessControl
        { 
            get
            {           
                return processControl; 
            }
        }

        private int ViewCount
        { 
            get 
            { 
                return serverViews.Count; 
            } 
        }


		[DispId(627)]
        public bool IsTechnologySetSupported(string argTechnologySet)
        {
            CheckTechnologySets(); // ensure that the technology set is up to date
            // Matching is exact and case-sensitive against the comma-split list; for "A,B" the set
            // "B" matches, but for "A, B" the stored entry is " B" and "B" does not.
            return Array.IndexOf(technologySets, argTechnologySet) != -1;
        }

        #region virtual function implementations
        protected virtual void ApplicationIdleImpl()
        {
        }

        protected abstract IServerDocument NewDocumentInstance(
            string argKind, 
            string argFileName);

        #region CreateDocument

        protected virtual IServerDocument CreateDocumentImpl(
            string argKind, 
            string argFileName)
        {
            // The plain create path shows the document in the tree by passing true.
            return IServerModuleHelper.CreateDocumentShowOrHide(
                this, argKind, argFileName, true);
        }

        protected virtual IServerDocument CreateDocumentShowOrHideImpl(
            string argKind, 
            string argFileName, 
            bool argIsShowInTree)
        {
            // create a new instance
            IServerDocument doc = 
                NewDocumentInstanceShowOrHide(
                argKind, argFileName, argIsShowInTree);
            if (doc != null)
            {
                // The factory may return an instance that is already tracked, and this check keeps
                // it from being listed twice, so DocumentCount counts distinct documents.
                if (!documents.Contains(doc))
                    documents.Add(doc);
                return doc;
            }
            else
                return null;
        }

        protected virtual IServerDocumentView CreateServerDocViewImpl(
            string argName, IServerDocument argDocument 
            )
        {
            // The base module supplies no document view; derived modules override this to build
            // one.
            return null;
        }
        #endregion

        protected virtual IDocumentOptionsView CreateOptionsViewImpl(string argName)
        {
            return null;
        }

        protected virtual void AddServerViewImpl(IServerView argView)
        {
            if (argView == null)
                return;
            // Null views are dropped so the index-based Internal_GetViews never hands out a stored
            // null.
            serverViews.Add(argView);
        }

        protected virtual IServerView CreateServerViewImpl(string argName)
        {
            return null;
        }

        protected virtual void RemoveServerViewImpl(IServerView argView)
        {
            serverViews.Remove(argView);
        }
        
        protected virtual void DestroyDocumentImpl(IServerDocument argDocument)
        {
            documents.Remove(argDocument);
            argDocument = null;
        }

        protected virtual ICommandLauncher GetCommandLauncherImpl()
        {
            return commandLauncher;
        }

        protected virtual IServerDocument NewDocumentInstanceShowOrHide(
            string argKind, string argFileName, bool argShowInTree)
        {
            // The default ignores argShowInTree and defers to the abstract factory, so tree
            // visibility only has an effect when a derived module overrides this method.
            return NewDocumentInstance(argKind, argFileName);
        }

        protected void RegisterOptionsPageCreator(
            string argOptionsPageName, 
            DelegateCreateOptionsPage argPageCreator) 
        {
            // Indexer assignment replaces any creator already registered under the same name
            // rather than throwing on a duplicate.
            optionsPages[argOptionsPageName] = argPageCreator;
        }
    
        protected virtual void ReceiveNotificationImpl(INotification argNotification)
        {
        }

        /// create options page in module, return null if not created
        protected virtual IOptionsPage CreateOptionsPageByNameImpl(
            string argOptionsPageName)
        {
            IOptionsPage page = null;
            
            if (optionsPages.ContainsKey(argOptionsPageName))
            {
                // The creator runs on every request, so each call can produce a new page, and a
                // creator that returns null yields null just like an unknown name.
                page = optionsPages[argOptionsPageName]();
            }
            
            return page;
        }

        [DispId(677)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object Internal_CreateOptionsPageByName(string argOptionsPageName)
        {
            return CreateOptionsPageByNameImpl(argOptionsPageName);
        }

        #region FlushOptions

        /// forcing write all options
        protected virtual void FlushOptionsImpl()
        {                       
          // should return immediately
        }

        [DispId(678)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void FlushOptions()
        {
            FlushOptionsImpl();            
        }
        #endregion

        #region ReloadOptions

        /// forcing read all options
        protected virtual void ReloadOptionsImpl()
        {                       
            // should return immediately
        }

        [DispId(679)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ReloadOptions()
        {
            ReloadOptionsImpl();
        }
        #endregion

        // NOTE: this is automatically called by the constructor, don't
        //       call this manually

        protected virtual void RegisterOptionsPages()
        {
            // does nothing, should be overriden in derived class
        }

        protected virtual void InitializeCommands()
        {
            // does nothing, should be overriden in derived class
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Adds three exact, case-sensitive service names to those the base class already
            // accepts.
            return (base.SupportsServiceImpl(argServiceName) || 
                (argServiceName == "ServerModule") ||
                (argServiceName == "ServerOptions") ||
                (argServiceName == "ServerSecurity"));
        }
        #endregion
     
        #region internal functions
        /// <summary>
        /// Behaves like AddServerViewImpl but is not virtual, so derived modules that override
        /// AddServerViewImpl do not change what this method does.
        /// </summary>
        protected void AddView(IServerView argView)
        {
            if (argView == null)
                return;
            serverViews.Add(argView);
        }
        #endregion

        #region private methods
        //
        // create the command launcher
        //
        private void CreateCommandLauncher()
        {
            commandLauncher = new CommandLauncher(moduleName);
        }

        private void CheckTechnologySets()
        {
            // Don't check technology set support repeatedly for each command because it's too slow
            if (licenseInfoValidAt == 0
                || !GlobalVars.Client.LicenseInfoStillValid(licenseInfoValidAt))
            {
                // The list is refetched only when nothing has been loaded yet or the client
                // reports the stored edit count as stale; Split keeps surrounding spaces and empty
                // entries as they are.
                technologySets = GlobalVars.Client.GetTechnologySets(ref licenseInfoValidAt).Split(',');
            }
        }

        private void CreateProcessControl()
        {
            // Creates the process control only once, keeping any existing instance on later calls.
            if (processControl == null)
                processControl = new ProcessControl();
        }

        #endregion
    }
}
