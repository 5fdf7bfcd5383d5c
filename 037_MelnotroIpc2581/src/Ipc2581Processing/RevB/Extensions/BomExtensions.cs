/*
 * Builds the bill of materials for a board. It creates a default BOM with placeholder header text
 * and creates the header lazily when missing. A pass over the board turns every footprint into one
 * BOM item, listing that footprint's components as reference designators. AddPCB then registers
 * the BOM's name in the content's BOM references, so the content section points at it.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class BomExtensions
    {
        public const string BomName = "BOM";

        public static string GetBomName(string stepName)
        {
            // Joins the prefix and step name with an underscore; for example, step Main gives
            // BOM_Main.
            return string.Format("{0}_{1}", BomName, stepName);
        }

        /// <summary>
        /// Returns a BOM whose step reference and item lists start empty. AddPCB relies on this,
        /// since it reads StepRefs.Count and adds to BomItems without creating either list.
        /// </summary>
        public static BomType CreateDefault(string name)
        {
            return new BomType
            {
                Name = name,
                BomHeader = new BomHeaderType
                {
                    Assembly = "Assembly",
                    Revision = "Revision",
                    StepRefs = new List<StepRefType>()
                },
                BomItems = new List<BomItemType>()
            };
        }

        public static BomHeaderType SafeGetBomHeader(this BomType bom)
        {
            var bomHeader = bom.BomHeader;
            if (bomHeader == null)
            {
                bomHeader = new BomHeaderType();
                bom.BomHeader = bomHeader;
            }

            return bomHeader;
        }

        public static void AddPCB(this BomType bom, ParseArguments args, Board board)
        {
            // Only the first board added gets a step reference; later boards sharing this BOM add
            // items but no further step references.
            if (bom.SafeGetBomHeader().StepRefs.Count == 0)
            {
                bom.SafeGetBomHeader().StepRefs.Add(StepExtensions.CreateStepRef(board));
            }

            var bomItems = bom.BomItems;
            foreach (BoardComponentFootprint footprint in board.Footprints)
            {
                string description = footprint.Description;
                // Descriptions longer than 82 characters are cut to their first 82, so a
                // 100-character description loses its last 18.
                if (description.Length > 82)
                {
                    description = description.Substring(0, 82);
                }

                // Quantity is the component count as text, and PinCount falls back to 0 when the
                // footprint has no pad array.
                var bomItem = new BomItemType
                                  {
                                      OemDesignNumberRef = footprint.Oem,
                                      Quantity = footprint.Components.Length.ToString(),
                                      PinCount = footprint.Pads == null ? 0 : footprint.Pads.Length,
                                      Category = BomCategoryType.Electrical,
                                      InternalPartNumber = footprint.Name,
                                      Description = description,
                                      Characteristics = new CharacteristicsType
                                                            {
                                                                Category = BomCategoryType.Electrical
                                                            },
                                      BomDes = SelectRefDes(footprint)
                                  };
                bomItems.Add(bomItem);
            }
            // Adds a content BOM reference with this BOM's name unless one already exists; the
            // returned reference is not needed here.
            args.IPC2581Type.Content.SafeGetBomRef(bom.Name);
        }

        private static object[] SelectRefDes(BoardComponentFootprint footprint)
        {
            return footprint.Components.Select(c => Parse(c)).ToArray<object>();
        }

        private static RefDesType Parse(this BoardComponent component)
        {
            RefDesType refDes = new RefDesType
                                    {
                                        Name = component.Designator,
                                        PackageRef = component.Footprint.Name,
                                        LayerRef = component.Layer.Name
                                    };
            return refDes;
        }
    }
}
