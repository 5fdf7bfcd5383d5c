/*
 * Fills a revision A BOM from a parsed board with one item per footprint. Each item carries the
 * footprint's component count, designators and pad count.
 */
using System.Data;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardComponent;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
	public static class BomExtensions
	{
		/// <summary>
		/// Creates and attaches an empty header on first use, so later calls return that same
		/// object.
		/// </summary>
		public static BomHeaderType SafeGetBomHeader(this BomType bom)
		{
			var header = bom.BomHeader;
			if (header == null)
			{
				header = new BomHeaderType();
				bom.BomHeader = header;
			}

			return header;
		}

		public static void AddPCB(this BomType bom, ParseArguments args, Board board)
		{
			// The step reference is added only while the list is empty, so the first board added
			// names the step.
			if (bom.SafeGetBomHeader().StepRef.Count == 0)
			{
				bom.SafeGetBomHeader().StepRef.Add(new StepRefType{ name = board.Name});
			}

			var bomItems = bom.BomItem;
			
			foreach (var component in board.Footprints)
			{
				// Descriptions are cut to 82 characters: a 100-character text keeps its first 82.
				var description = component.Description;
				if (description.Length > 82)
				{
					description = description.Substring(0, 82);
				}

				var bomItem = new BomItemType
				{
					quantity = component.Components.Length.ToString(),
					packageRef = component.Name,
					RefDes = component.Components.Select(x => new RefDesType() { name = x.Designator }).ToArray(),
					numberIO = (component.Pads == null) ? "0" : component.Pads.Length.ToString(),
					description = description,
					category = bomCategoryType.ELECTRICAL,
					internalPartNumber = component.Name,
					Characteristics = new CharacteristicsType()
					{
						category = bomCategoryType.ELECTRICAL
					}
				};

				bomItems.Add(bomItem);

				// Called once per footprint with the same BOM name, and not at all when the board
				// has no footprints.
				args.IPC2581Type.Content.SafeGetBomRef(bom.Name);
			}
		}		
	}
}
