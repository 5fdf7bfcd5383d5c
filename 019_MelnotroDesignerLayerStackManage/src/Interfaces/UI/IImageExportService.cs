/*
 * Turns string data into image bytes of a requested height.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal interface IImageExportService {
        byte[] ExportImage(string data, int height);
    }
}
