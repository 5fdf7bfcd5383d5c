/*
 * Builds and fills the content section of the document: step, layer and BOM references, a function
 * mode, a dictionary standard and a color dictionary. Each SafeGet method creates its list or
 * object when missing and stores it on the content, so repeated calls share one instance. AddPCB
 * runs the per-board steps in order: it appends a step reference, adds layer references by name,
 * ensures the dictionary standard exists and adds one color entry per layer. BOM references are
 * added from BomExtensions through SafeGetBomRef.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class ContentExtensions
    {
        public static ContentType Create(string roleRef = "Owner")
        {
            // The default role is Owner. Creating the content also guarantees at least one
            // function mode, which the assertion checks.
            var content = new ContentType
                              {
                                  RoleRef = roleRef
                              };
            var functionMode = content.SafeGetFunctionMode();
            Trace.Assert(functionMode != null);
            return content;
        }

        public static void AddPCB(this ContentType content, Board board)
        {
            content.AddStepRefs(board);
            // Every board layer gets a reference here, not only the viewed layers that
            // CadDataExtensions adds layer entries for.
            content.AddLayerRefs(board.Layers.Select(i => i.Name).ToArray());
            // Called to make sure the dictionary standard exists. It throws only when it has to
            // create the standard and the dimension style is neither metric nor imperial.
            content.SafeGetDictionaryStandardType();
            content.AddLayerColors(board);
        }

        public static void AddLayerRefs(this ContentType content, params string[] layerNames)
        {
            var layerRefs = content.SafeGetLayerRefs();
            // Names already present among the layer references are skipped, so adding the layers
            // of a second board appends only names not seen before.
            layerRefs.AddRange(layerNames.Where(e => layerRefs.All(i => i.Name != e)).Select(n => new LayerRefType
                                                                                                     {
                                                                                                         Name = n
                                                                                                     }));
        }

        public static List<FunctionModeType> SafeGetFunctionModes(this ContentType content)
        {
            var functionModes = content.FunctionModes;
            if (functionModes == null)
            {
                functionModes = new List<FunctionModeType>();
                content.FunctionModes = functionModes;
            }

            return functionModes;
        }

        public static DictionaryStandardType SafeGetDictionaryStandardType(this ContentType content)
        {
            var dictionaryStandard = content.DictionaryStandard;
            if (dictionaryStandard == null)
            {
                dictionaryStandard = new DictionaryStandardType();

                // Units are fixed when the dictionary is first created; a later change of
                // dimension style does not update an existing dictionary.
                switch (InternalMeasure.DimensionStyle)
                {
                    case EDimensionStyle.Metric:
                        dictionaryStandard.Units = UnitsType.Millimeter;
                        break;
                    case EDimensionStyle.Imperial:
                        dictionaryStandard.Units = UnitsType.Inch;
                        break;
                    default:
                        // Unlike the CAD header, which falls back to inches, an unknown style here
                        // stops with an exception.
                        throw new System.Exception("Unexpected dimension style: " + InternalMeasure.DimensionStyle);
                }

                content.DictionaryStandard = dictionaryStandard;
            }

            return content.DictionaryStandard;
        }

        public static List<StepRefType> SafeGetStepRefs(this ContentType content)
        {
            var stepRefs = content.StepRefs;
            if (stepRefs == null)
            {
                stepRefs = new List<StepRefType>();
                content.StepRefs = stepRefs;
            }

            return stepRefs;
        }

        public static List<LayerRefType> SafeGetLayerRefs(this ContentType content)
        {
            var layerRefs = content.LayerRefs;
            if (layerRefs == null)
            {
                layerRefs = new List<LayerRefType>();
                content.LayerRefs = layerRefs;
            }

            return layerRefs;
        }

        public static List<BomRefType> SafeGetBomRefs(this ContentType content)
        {
            var bomRefs = content.BomRefs;
            if (bomRefs == null)
            {
                bomRefs = new List<BomRefType>();
                content.BomRefs = bomRefs;
            }

            return bomRefs;
        }

        public static BomRefType SafeGetBomRef(this ContentType content, string bomRefName)
        {
            var bomRefs = content.SafeGetBomRefs();
            // Lookup is by exact name, so calling this twice with the same name yields one
            // reference.
            var bomRef = bomRefs.FirstOrDefault(i => i.Name == bomRefName);
            if (bomRef == null)
            {
                bomRef = new BomRefType
                             {
                                 Name = bomRefName
                             };
                bomRefs.Add(bomRef);
            }

            return bomRef;
        }

        public static DictionaryColorType SafeGetDictionaryColor(this ContentType content)
        {
            var dictionaryColor = content.DictionaryColor;
            if (dictionaryColor == null)
            {
                // The entry list is created together with the dictionary, so AddColor can search
                // and add to it directly.
                dictionaryColor = new DictionaryColorType
                {
                    EntryColors = new List<EntryColorType>()
                };
                content.DictionaryColor = dictionaryColor;
            }

            return dictionaryColor;
        }

        private static void AddStepRefs(this ContentType content, Board board)
        {
            // The step reference is appended without checking for an existing name, unlike layer
            // references and BOM references.
            content.SafeGetStepRefs().Add(new StepRefType { Name = board.Name });
        }

        private static void AddLayerColors(this ContentType content, Board board)
        {
            foreach (var boardLayer in board.Layers)
            {
                string entryColorName = ColorRefExtensions.GetLayerColorName(boardLayer.Name);
                byte r;
                byte g;
                byte b;
                // The board supplies the layer's red, green and blue components through out
                // parameters.
                board.GetLayerColor(boardLayer, out r, out g, out b);
                content.AddColor(entryColorName, r, g, b);
            }
        }

        private static void AddColor(this ContentType content, string colorName, byte r, byte g, byte b)
        {
            var entryColors = content.SafeGetDictionaryColor().EntryColors;
            EntryColorType entryColor = entryColors.FirstOrDefault(i => i.Id == colorName);
            // A color id that already exists keeps its first color, so a later board with a layer
            // of the same name does not change it.
            if (entryColor != null)
            {
                return;
            }

            var newEntryColor = new EntryColorType
                                    {
                                        Id = colorName,
                                        Color = new ColorType
                                                    {
                                                        R = r,
                                                        G = g,
                                                        B = b
                                                    }
                                    };
            entryColors.Add(newEntryColor);
        }

        private static FunctionModeType SafeGetFunctionMode(this ContentType content)
        {
            var functionModes = content.SafeGetFunctionModes();
            if (functionModes.Count == 0)
            {
                // When the list is empty, a user-defined mode at level 1 is added; otherwise the
                // existing modes are left as they are.
                functionModes.Add(new FunctionModeType
                                      {
                                          Mode = ModeType.Userdef,
                                          Level = 1
                                      });
            }

            // Returns the last mode in the list, which is the newly added one only when the list
            // started empty.
            return functionModes.Last();
        }
    }
}
