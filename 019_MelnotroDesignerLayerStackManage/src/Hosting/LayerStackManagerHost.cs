/*
 * COM-visible entry point for the host process. Each public call builds a new MEF container from
 * this assembly only, resolves the service it needs and runs it. Run sets up in-memory (Clr)
 * exchange and turns the shell's ExitReason into an integer code. Exceptions are shown in a
 * message box and returned as codes, so they do not propagate to the COM caller.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Melnotro.Designer.LayerStackManager.Interfaces.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.Hosting
{
    [ClassInterface(ClassInterfaceType.AutoDispatch), ComVisible(true)]
    public class LayerStackManagerHost
    {
        /// <summary>
        /// The second argument makes the container thread-safe. It is exported into itself as both
        /// ExportProvider and CompositionContainer before anything is resolved, which fills
        /// ComponentCompositionService's container import.
        /// </summary>
        private IComponentCompositionService Compose()
        {
            var aggregatedCatalog = new AggregateCatalog();
            var commonAssembly = typeof(LayerStackManagerHost).Assembly;
            aggregatedCatalog.Catalogs.Add(new AssemblyCatalog(commonAssembly));

            var compositionContainer = new CompositionContainer(aggregatedCatalog, true);

            compositionContainer.ComposeExportedValue<ExportProvider>(compositionContainer);
            compositionContainer.ComposeExportedValue<CompositionContainer>(compositionContainer);

            return compositionContainer.GetExportedValue<IComponentCompositionService>();
        }

        /// <summary>
        /// The configuration is assigned before Initialize, so everything that starts in Initialize
        /// can read it. ExitReason and OutputData are read by Run after this returns.
        /// </summary>
        public void RunWithConfiguration(HostingConfiguration configuration)
        {
            var componentCompositionService = Compose();

            var shellService = componentCompositionService.Resolve<IShellService>();

            shellService.HostingConfiguration = configuration;

            shellService.Initialize();
            shellService.Run();
        }

        /// <summary>
        /// Returns 1 with the image bytes, or 0 with result left null after showing the error.
        /// </summary>
        public int GetLayerStackImage(string inputData, int height, out byte[] result)
        {
            result = null;
            try
            {
                var componentCompositionService = Compose();

                var service = componentCompositionService.Resolve<IImageExportService>();
                result = service.ExportImage(inputData, height);
                return 1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), @"Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }

        public int Run(string inputData, long ownerWindowHandle, string dataRegistryKey, ILayerStackManagerCallBack callback, out string result)
        {
            try
            {
                // The window handle comes across COM as a long and is wrapped in an IntPtr here.
                var configuration = new HostingConfiguration
                                    {
                                        DataExchangeMode = HostDataExchangeMode.Clr,
                                        InputData = inputData,
                                        OwnerWindowHandle = new IntPtr(ownerWindowHandle),
                                        DataRegistryKey = dataRegistryKey,
                                        Callback = callback
                                    };

                RunWithConfiguration(configuration);
                result = configuration.OutputData;
                // Cancel and WindowClose give 0, SaveAndClose gives 1 and Error gives -1. Any
                // other reason also gives 0.
                switch (configuration.ExitReason)
                {
                    case ExitReason.Cancel:
                    case ExitReason.WindowClose:
                        return 0;
                    case ExitReason.SaveAndClose:
                        return 1;
                    case ExitReason.Error:
                        return -1;
                    default:
                        return 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString(), @"Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure result carries the exception type name followed by its message.
                result = e.GetType() + " " + e.Message;
                return -1;
            }
        }
    }
}
