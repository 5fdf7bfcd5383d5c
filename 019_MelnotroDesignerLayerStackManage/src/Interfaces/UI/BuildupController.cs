/*
 * Defines the buildup styles the editor offers and the service that adds, deletes, rebuilds and
 * moves layers under a chosen style. Rebuild and delete can be returned as ICommand arrays that a
 * caller runs and can roll back, while the Can methods let the UI check an action before it is
 * taken. Add, delete and rebuild take configuration objects; the move methods take the editor UI
 * and buildup type directly.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using Melnotro.Designer.LayerStackManager.UI;
    using System.ComponentModel;
    
    internal enum BuildupType
    {
        [Description("Custom")]
        Custom,
        [Description("Layer Pairs")]
        LayerPairs,
        [Description("Internal Layer Pairs")]
        InternalLayerPairs,
        [Description("Build-Up")]
        BuildUp
    }

    internal interface IBuildupService {
        ICommand[] GetRebuildLayersCommands(RebuildLayersConfiguration configuration);

        // Add
        void AddLayers(AddLayersConfiguration configuration);

        bool CanAddLayers(AddLayersConfiguration configuration);

        // Delete
        void DeleteLayers(DeleteLayersConfiguration configuration);

        ICommand[] GetDeleteLayersCommands(DeleteLayersConfiguration configuration);

        bool CanDeleteLayers(DeleteLayersConfiguration configuration);

        // Move
        Layer[] GetLayerPair(IEditorUI ui, BuildupType buildup, Layer layer);

        /// <summary>
        /// The up flag picks the direction of the move being checked.
        /// </summary>
        bool CanMoveLayers(IEditorUI ui, BuildupType buildup, Layer[] layers, bool up);
    }
}
