/*
 * Finds the Creo host and repository services at run time. Compose builds a MEF container over the
 * plugin assemblies in this assembly's folder, registers the container itself, and returns its
 * composition service; UploadActive3dModel then resolves both services from it and stores them.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using CreoApp.CreoHost;

namespace CreoApp.CreoHost
{
    class ModelUploader
    {
        [Import]
        private IRepositoryService repositoryService;

        [Import]
        private ICreoHostingService creoHost;

        public void UploadActive3dModel()
        {
            // These reads happen before composition; for an instance made with new, as in
            // DevelopmentTesting, both fields still hold null.
            var dummy = repositoryService;
            var dummyHost = creoHost;
            IComponentCompositionService compositionService = this.Compose();
            this.creoHost = compositionService.Resolve<ICreoHostingService>();
            this.repositoryService = compositionService.Resolve<IRepositoryService>();
        }

        private IComponentCompositionService Compose()
        {
            // Scans only the Melnotro.Designer.Mechatronic.* and Melnotro.Designer.PtcCreo.*
            // assemblies next to this one; true makes the container thread-safe.
            CompositionContainer container = new CompositionContainer(
                new AggregateCatalog
                {
                    Catalogs =
                {
                    new DirectoryCatalog(AssemblyDirectory, "Melnotro.Designer.Mechatronic.*.dll"),
                    new DirectoryCatalog(AssemblyDirectory, "Melnotro.Designer.PtcCreo.*.dll"),
                }
                },
                true,
                new ExportProvider[0]);
            // The container is exported both as an ExportProvider and as a CompositionContainer,
            // so parts that import either type get this same container.
            AttributedModelServices.ComposeExportedValue(container, (ExportProvider)container);
            AttributedModelServices.ComposeExportedValue(container, container);
            // GetExportedValue throws unless exactly one IComponentCompositionService export is
            // found.
            return container.GetExportedValue<IComponentCompositionService>();
        }

        private static string AssemblyDirectory
        {
            get
            {
                UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                // CodeBase is a file URI, so its path is unescaped first (a %20 becomes a space)
                // and then the file name is dropped to leave the folder.
                return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            }
        }
    }
}
