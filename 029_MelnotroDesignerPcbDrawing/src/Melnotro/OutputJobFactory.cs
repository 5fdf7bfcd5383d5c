/*
 * Exposes PDF export to COM clients. OutputJobFactory.Initialize builds a DrawingServerModule from
 * the client and keeps it in a static field shared by every factory instance, and CreateHost or
 * CreatePdfHelper pass that module on. OutputJobHost.GeneratePdf resolves the UI and serialization
 * services from the module, loads the input document into a new document UI and exports it
 * silently to the output path.
 */
using Melnotro.Designer.PcbDrawing;
using System.Runtime.InteropServices;

namespace Melnotro
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobHost
    {
        private DrawingServerModule module;

        public OutputJobHost(DrawingServerModule module)
        {
            this.module = module;
        }

        public void GeneratePdf(string inputFilePath, string outputFilePath)
        {
            var uiService = module.ComponentCompositionService.Resolve<Melnotro.Designer.PcbDrawing.Contracts.IUiService>();
            var serializationService = module.ComponentCompositionService.Resolve<Melnotro.Designer.PcbDrawing.Contracts.IDataSerializationService>();

            var drawingDocumentUI = uiService.CreateDrawingDocumentUi();
            // The input is opened read-only and closed once loading ends, before export starts.
            using (var file = new System.IO.FileStream(inputFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                drawingDocumentUI.Document = serializationService.LoadDocument(file);
            drawingDocumentUI.Actions.ExportDocumentToPdfSilent(outputFilePath);
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobFactory
    {
        private static DrawingServerModule module;

        /// <summary>
        /// Must run before CreateHost or CreatePdfHelper, which otherwise pass on a null module.
        /// </summary>
        public void Initialize(DXP.IClient client)
        {
            module = new DrawingServerModule(client, true);
        }

        public OutputJobHost CreateHost()
        {
            return new OutputJobHost(module);
        }

        public OutputJobPdfHelper CreatePdfHelper()
        {
            return new OutputJobPdfHelper(module);
        }
    }
}
