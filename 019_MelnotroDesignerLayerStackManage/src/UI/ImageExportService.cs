using System.ComponentModel.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Defines services that allows to conver LSM data into the image.
    /// </summary>
    [Export(typeof(IImageExportService))]
    internal class ImageExportService : IImageExportService
    {
        /// <summary>
        /// Service for the data exchange with host either by file or in <see langword="memory"/> mode.
        /// </summary>
        [Import]
        private IHostDataExchangeService hostDataExchangeService;

        /// <summary>
        /// Service for loading of the layer stack data from the binary format.
        /// </summary>
        [Import]
        private ILayerStackDataService layerStackDataService;

        /// <summary>
        /// Service that provides global UI objects.
        /// </summary>
        [Import]
        private ILayerStackUiService layerStackUiService;

        /// <summary>
        /// Converts data which are stored in the binary form into the layer stack image.
        /// </summary>
        /// <param name="data">Base64 string that contains data for the layer stack in binary format.</param>
        /// <param name="height">Height of the layer stack image.</param>
        /// <returns>Data with the image of the layer stack in the PNG format.</returns>
        public byte[] ExportImage(string data, int height)
        {
            // The Base64 input is decoded in Clr mode, which passes the data in memory instead of
            // through a file.
            byte[] formattedData = hostDataExchangeService.LoadData(new HostingConfiguration()
            {
                DataExchangeMode = HostDataExchangeMode.Clr,
                InputData = data
            });

            MasterLayerStack stack;
            // The stream is only needed while the stack is being parsed, so it is disposed right
            // after loading.
            using (var stream = new System.IO.MemoryStream(formattedData))
            {
                stack = layerStackDataService.LoadFromDesigner(stream);
            }

            // The explorer UI supplied by the UI service renders the chart. Assigning the master
            // stack to it before asking for the image makes the image reflect the loaded data.
            IStackExplorerUI stackExplorerUi = layerStackUiService.GetStackExplorerUI();
            stackExplorerUi.MasterStack = stack;

            return stackExplorerUi.GetChartImage(height);
        }
    }
}
