/*
 * Fills the CAD data section from a board. It adds the board's viewed layers, folds the board into
 * one shared stackup and makes sure a step exists for the board. Each SafeGet method creates its
 * list or entry on first use and stores it back on the data object, so later calls find and reuse
 * it. Stackups are matched by a fixed name and steps by board name.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class CadDataExtensions
    {
        private const string StackupString = "Stackup";

        public static CadDataType Create()
        {
            return new CadDataType();
        }

        public static void AddBoard(this CadDataType data, ParseArguments args, Board board)
        {
            data.AddBoardLayers(board);
            data.AddStackups(args, board);
            data.AddStep(args, board);
        }

        public static IEnumerable<IBoardLayer> ViewedLayers(this Board board)
        {
            // The filter is lazy: the predicate runs again each time the result is enumerated.
            return board.Layers.Where(IsViewedLayer);
        }

        public static List<LayerType> SafeGetLayers(this CadDataType data)
        {
            var layers = data.Layers;
            if (layers == null)
            {
                layers = new List<LayerType>();
                data.Layers = layers;
            }

            return layers;
        }

        public static List<StackupType> SafeGetStackups(this CadDataType data)
        {
            var stackups = data.Stackups;
            if (stackups == null)
            {
                stackups = new List<StackupType>();
                data.Stackups = stackups;
            }

            return stackups;
        }

        public static StackupType SafeGetStackup(this CadDataType data)
        {
            var stackups = data.SafeGetStackups();
            // All boards share one stackup named Stackup. It is created with zero thickness and
            // tolerances and WhereMeasured set to Other, and StackupExtensions.AddBoard fills it
            // afterwards.
            var stackup = stackups.FirstOrDefault(i => i.Name == StackupString);
            if (stackup == null)
            {
                stackup = new StackupType
                {
                    Name = StackupString,
                    OverallThickness = 0,
                    TolPlus = 0,
                    TolMinus = 0,
                    WhereMeasured = WhereMeasuredType.Other
                };
                stackups.Add(stackup);
            }
            return stackup;
        }

        public static List<StepType> SafeGetSteps(this CadDataType data)
        {
            var steps = data.Steps;
            if (steps == null)
            {
                steps = new List<StepType>();
                data.Steps = steps;
            }

            return steps;
        }

        public static StepType SafeGetStep(this CadDataType data, ParseArguments args, Board board)
        {
            var steps = data.SafeGetSteps();
            // A step is found by board name, so a second board with the same name reuses the first
            // step instead of getting its own.
            var step = steps.FirstOrDefault(i => i.Name == board.Name);
            if (step == null)
            {
                step = StepExtensions.CreateStep(args, board);
                steps.Add(step);
            }

            return step;
        }

        private static void AddBoardLayers(this CadDataType data, Board board)
        {
            // New layers are gathered separately and appended after the loop. Each name is
            // therefore checked only against layers present before this call, such as those from
            // an earlier board.
            var items = new List<LayerType>();
            var layers = data.SafeGetLayers();
            foreach (IBoardLayer boardLayer in ViewedLayers(board))
            {
                string name = boardLayer.Name;
                if (!layers.Exists(i => i.Name == name))
                {
                    LayerType item = LayerExtensions.ToLayerType(name, boardLayer);
                    items.Add(item);
                }
            }
            layers.AddRange(items);
        }

        private static void AddStackups(this CadDataType data, ParseArguments args, Board board)
        {
            StackupExtensions.AddBoard(data.SafeGetStackup(), args, board);
        }

        private static void AddStep(this CadDataType data, ParseArguments args, Board board)
        {
            // Called only for the side effect of creating and storing the step; the returned step
            // is discarded.
            data.SafeGetStep(args, board);
        }

        private static bool IsViewedLayer(IBoardLayer layer)
        {
            // Eleven layer types count as viewed; a layer of any other type gets no layer entry in
            // the CAD data.
            return layer.LayerType == BoardLayerType.Legend ||
                   layer.LayerType == BoardLayerType.Signal ||
                   layer.LayerType == BoardLayerType.InternalPlane ||
                   layer.LayerType == BoardLayerType.Dielectric ||
                   layer.LayerType == BoardLayerType.SolderMask ||
                   layer.LayerType == BoardLayerType.PasteMask ||
                   layer.LayerType == BoardLayerType.Other ||
                   layer.LayerType == BoardLayerType.Documentation ||
                   layer.LayerType == BoardLayerType.KeepOut ||
                   layer.LayerType == BoardLayerType.DrillGuide ||
                   layer.LayerType == BoardLayerType.Coverlay;
        }
    }
}
