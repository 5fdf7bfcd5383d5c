using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Runtime.InteropServices;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.SolidSDK;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;

namespace Melnotro.Designer.Mechatronic.SolidWorks
{
    /// <summary>
    /// Entry class of the SOLIDWORKS add-in (no part held it; 026's task pane and 027's ProductInfo name it). The host
    /// creates it through its COM identity and calls ConnectToSW with itself when it loads the add-in: the add-in's
    /// services are composed by MEF, the hosting service starts on the host (document events, attribute definitions),
    /// and the collaboration panel is shown in a task pane. DisconnectFromSW undoes it.
    /// </summary>
    [ComVisible(true)]
    [Guid(Plugin.ProductInfo.GUID)]
    [ProgId(Plugin.ProductInfo.FullNameVer)]
    public class MechatronicAddin : ISwAddin
    {
        private SldWorks _swApp;
        private CompositionContainer _container;
        private TaskpaneView _taskpaneView;
        private MechatronicTaskPane _taskPane;
        private Plugin.SwHostingService _hostingService;

        /// <summary>The add-in's cookie the host passed in.</summary>
        public int Cookie { get; private set; }

        public IComponentCompositionService CompositionService { get; private set; }

        public static IErrorHandlingService ErrorHandlingService { get; private set; }

        /// <summary>The folder the add-in's assemblies are in.</summary>
        private static string AssemblyDirectory => Path.GetDirectoryName(typeof(MechatronicAddin).Assembly.Location);

        /// <summary>
        /// Returns false when the add-in could not start (the host then unloads it); the error is logged.
        /// </summary>
        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            try
            {
                _swApp = (SldWorks)ThisSW;
                this.Cookie = Cookie;
                _swApp.SetAddinCallbackInfo2(0, this, Cookie);

                CompositionService = Compose();
                ErrorHandlingService = CompositionService.Resolve<IErrorHandlingService>();

                _hostingService = (Plugin.SwHostingService)CompositionService.Resolve<Plugin.ISwHostingService>();
                _hostingService.Initialize(new SolidWorksApp(_swApp));

                SetupTaskPane();
                return true;
            }
            catch (Exception ex)
            {
                if (ErrorHandlingService != null)
                    ErrorHandlingService.LogError(ex.ToString());
                else
                    Console.Error.WriteLine(ex);
                return false;
            }
        }

        public bool DisconnectFromSW()
        {
            _taskpaneView?.DeleteView();
            _taskpaneView = null;
            _taskPane?.Dispose();
            _taskPane = null;

            if (Plugin.SwHostingService.RegisteredAttributes != null)
                _hostingService?.Dispose();
            _hostingService = null;

            _container?.Dispose();
            _container = null;
            CompositionService = null;
            _swApp = null;
            return true;
        }

        /// <summary>
        /// The add-in's MEF container: the shared collaboration assemblies beside this one (files that are not there add
        /// nothing) and this assembly. The container exports itself so parts can import it.
        /// </summary>
        private IComponentCompositionService Compose()
        {
            var catalog = new AggregateCatalog();
            foreach (var file in new[]
            {
                "Melnotro.Designer.Mechatronic.Contracts.dll",
                "Melnotro.Designer.Mechatronic.Core.dll",
                "Melnotro.Designer.Mechatronic.Core.Server.Net.dll",
                "Melnotro.Designer.Mechatronic.Core.Windows.dll",
                "Melnotro.Designer.Mechatronic.Plugin.Common.dll",
                "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll",
            })
            {
                catalog.Catalogs.Add(new DirectoryCatalog(AssemblyDirectory, file));
            }
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(MechatronicAddin).Assembly));

            _container = new CompositionContainer(catalog, true);
            _container.ComposeExportedValue((ExportProvider)_container);
            _container.ComposeExportedValue(_container);
            return _container.GetExportedValue<IComponentCompositionService>();
        }

        /// <summary>
        /// The collaboration panel in a host task pane titled with the product's title.
        /// </summary>
        private void SetupTaskPane()
        {
            _taskpaneView = _swApp.CreateTaskpaneView2("", Plugin.ProductInfo.Title);
            _taskPane = new MechatronicTaskPane();
            CompositionService.SatisfyImportsOnce(_taskPane);
            _taskPane.Initialize(this);
            _taskpaneView.DisplayWindowFromHandlex64(_taskPane.Handle.ToInt64());
        }
    }
}
