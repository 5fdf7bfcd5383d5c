/*
 * Copies a placed board component to and from its version-1 data contract, field for field. Side
 * is written in three forms, and component kind and FPGA display mode in two. Loading always
 * prefers the newest form present and uses the older ones as fallbacks.
 */
#nullable enable
using Melnotro.Designer.PcbDrawing.Implementation.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardComponentDataExtension
    {
        public static BoardComponentData ToData(this BoardComponent obj)
        {
            // A null Designator is saved as an empty string, so it comes back as "" rather than
            // null. A missing Side is written three ways. The oldest field gets the enum default,
            // so it can't tell missing from default. SideV2 gets 255, and SideV3 stays null.
            var result = new BoardComponentData()
            {
                Id = obj.Id,
                NamedParameters = obj.NamedParameters.ToData(),
                Pattern = obj.Pattern,
                Designator = obj.Designator ?? "",
                Comment = obj.Comment,
                LineNumber = obj.LineNumber,
                Description = obj.Description,
                SourceDesignator = obj.SourceDesignator,
                FootprintDescription = obj.FootprintDescription,
                Side = obj.Side.GetValueOrDefault().ToData(),
                SideV2 = (BoardSideLocationData)(obj.Side.HasValue ? (int)obj.Side.Value.AsSideLocationData() : 255),
                SideV3 = obj.Side?.ToDataV2(),
                ComponentKind = obj.ComponentKind.ToData(),
                ComponentKindV2 = obj.ComponentKind.ToDataV2(),
                IsBga = obj.IsBga,
                GroupNum = obj.GroupNum,
                Pins = obj.Pins,
                FpgaDisplayMode = obj.FpgaDisplayMode.ToData(),
                FpgaDisplayModeV2 = obj.FpgaDisplayMode.ToDataV2(),
                SourceUniqueId = obj.SourceUniqueId,
                SourceHierarchicalPath = obj.SourceHierarchicalPath,
                SourceComponentLibrary = obj.SourceComponentLibrary,
                SourceFootprintLibrary = obj.SourceFootprintLibrary,
                SourceLibReference = obj.SourceLibReference,
                DefaultPcb3DModel = obj.DefaultPcb3DModel,
                ItemGuid = obj.ItemGuid,
                VaultGuid = obj.VaultGuid,
                RevisionGuid = obj.RevisionGuid,
                DesignItemId = obj.DesignItemId,

                IsConfigurableFootPrint = obj.IsConfigurableFootPrint,
                FootprintConfiguration = obj.FootprintConfiguration,
                Height = obj.Height,
                Location = VectorData.FromObject(obj.Location),
                Rotation = obj.Rotation,
                Flipped = obj.Flipped,
            };

            return result;
        }

        /// <summary>
        /// NamedParameters may be null, in which case null is passed to the constructor.
        /// </summary>
        public static BoardComponent ToObject(this BoardComponentData data)
        {
            // Side resolves in order: SideV3, else SideV2 via AsBoardSide when it has a value,
            // else the oldest Side field. For example, data with SideV2 but no SideV3 takes its
            // side from SideV2. ComponentKind and FpgaDisplayMode prefer their V2 values in the
            // same way, falling back to the older fields.
            var result = new BoardComponent(data.Id, data.NamedParameters?.ToObject())
            {
                Pattern = data.Pattern,
                Designator = data.Designator,
                Comment = data.Comment,
                LineNumber = data.LineNumber,
                Description = data.Description,
                SourceDesignator = data.SourceDesignator,
                FootprintDescription = data.FootprintDescription,
                Side = data.SideV3.ToObject(data.SideV2.HasValue ? data.SideV2.Value.AsBoardSide() : data.Side.ToObject()),
                ComponentKind = data.ComponentKindV2.ToObject(data.ComponentKind.ToObject()),
                IsBga = data.IsBga,
                GroupNum = data.GroupNum,
                Pins = data.Pins,
                FpgaDisplayMode = data.FpgaDisplayModeV2.ToObject(data.FpgaDisplayMode.ToObject()),
                SourceUniqueId = data.SourceUniqueId,
                SourceHierarchicalPath = data.SourceHierarchicalPath,
                SourceComponentLibrary = data.SourceComponentLibrary,
                SourceFootprintLibrary = data.SourceFootprintLibrary,
                SourceLibReference = data.SourceLibReference,
                DefaultPcb3DModel = data.DefaultPcb3DModel,
                ItemGuid = data.ItemGuid,
                VaultGuid = data.VaultGuid,
                RevisionGuid = data.RevisionGuid,
                DesignItemId = data.DesignItemId,
                IsConfigurableFootPrint= data.IsConfigurableFootPrint,
                FootprintConfiguration = data.FootprintConfiguration,
                Height = data.Height,
                Location = data.Location.ToObject(),
                Rotation = data.Rotation,
                Flipped = data.Flipped,
            };

            return result;
        }
    }
}
