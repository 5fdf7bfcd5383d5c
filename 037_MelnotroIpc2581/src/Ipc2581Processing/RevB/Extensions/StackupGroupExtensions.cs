/*
 * Fills a stackup group from a board's viewed layers and records one material spec per layer name
 * in the CAD header. Each new layer gets a stackup entry with a sequence number and a spec
 * reference whose id is the layer name. When no spec of that name exists yet, a spec holding the
 * layer's material is added. The group thickness is then recomputed from its layers.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;
    using System.Collections.Generic;
    using PcbProcessing.Objects.Primitives;
    using Data;
    using PcbProcessing.Objects.BoardLayers;
    using System.Linq;

    public static class StackupGroupExtensions
    {
        public static void AddBoard(this StackupGroupType stackupGroup, ParseArguments args, Board board)
        {
            List<SpecType> specs = args.IPC2581Type.Ecad.CadHeader.SafeGetSpecs();
            List<StackupLayerType> stackupLayers = stackupGroup.SafeGetStackupLayers();
            // The sequence counts only layers added in this call, starting at 1: new layers Top,
            // Core and Bottom get 1, 2 and 3, while a layer already in the group is skipped and
            // uses no number.
            int sequence = 1;
            foreach(IBoardLayer boardLayer in board.ViewedLayers())
            {
                string layerName = boardLayer.Name;
                // Layers are matched by name, so two viewed layers with the same name give only
                // one stackup entry.
                if(!stackupLayers.Exists(g => g.LayerOrGroupRef == layerName))
                {
                    StackupLayerType stackupLayer = boardLayer.ToStackupLayerType(sequence);
                    stackupLayers.Add(stackupLayer);
                    stackupLayer.SpecRefs = new[]
                    {
                        new SpecRefType
                        {
                            Id = layerName
                        }
                    };

                    if(!specs.Exists(i => i.Name == layerName))
                    {
                        PropertyType[] propertyType = null;
                        // A blank or missing material leaves Property null, so the spec is still
                        // created but carries no material text.
                        if(!string.IsNullOrWhiteSpace(boardLayer.Material))
                        {
                            var @default = new PropertyType { Text = boardLayer.Material };
                            propertyType = new[]
                            {
                                @default                                
                            };
                        }

                        specs.Add(
                            new SpecType
                            {
                                Name = layerName,
                                SpecificationTypes = new object[]
                                {
                                    new GeneralType
                                    {
                                        Type = GeneralListType.Material,
                                        Property = propertyType
                                    }
                                }
                            }
                        );
                    }
                    sequence++;
                }
            }

            DefineInternalThickness(stackupGroup);
        }

        private static void DefineInternalThickness(this StackupGroupType stackupGroup)
        {
            // The sum is rounded to InternalMeasure.Precision decimal places.
            stackupGroup.Thickness = Math.Round(stackupGroup.StackupLayers.Sum(e => e.Thickness), InternalMeasure.Precision);
        }

        private static List<StackupLayerType> SafeGetStackupLayers(this StackupGroupType stackupGroup)
        {
            List<StackupLayerType> stackupLayers = stackupGroup.StackupLayers;
            if(stackupLayers == null)
            {
                stackupLayers = new List<StackupLayerType>();
                stackupGroup.StackupLayers = stackupLayers;
            }

            return stackupLayers;
        }
    }
}
