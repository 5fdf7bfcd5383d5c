/*
 * Declares how a MasterLayerStack is read from and written to streams in two formats, one for the
 * designer and one for stackup files, and how a loaded stack is merged into an existing one.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    using System.IO;
    
    internal interface ILayerStackDataService {
        MasterLayerStack LoadFromDesigner(Stream stream);

        void SaveForDesigner(MasterLayerStack masterStack, Stream stream);

        MasterLayerStack LoadStackup(Stream stream);

        void SaveStackup(MasterLayerStack masterStack, Stream stream);

        void MergeStackupIntoExisting(MasterLayerStack targetMasterStack, MasterLayerStack masterStackToLoad);
    }
}
