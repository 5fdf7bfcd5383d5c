using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.AD
{
	/// <summary>
	/// The application specific data which is used by the IBoardIndicationService.
	/// </summary>
	internal class AdBoardIndicationContext
	{
		/// <summary>
		/// The dictionary is created here so every context starts with an empty, non-null item map.
		/// </summary>
		public AdBoardIndicationContext()
		{
			IndicationItemPrimitives = new Dictionary<BoardIndicationItem, IPCB_Primitive>();
		}

		/// <summary>
		/// The translated board in which the indicators will be placed.
		/// </summary>
		public IDesignData BoardData { get; set; }

		/// <summary>
		/// A dictionary containing the created IndicationItems with their placed IPCB_Primitive object references.
		/// </summary>
		public Dictionary<BoardIndicationItem, IPCB_Primitive> IndicationItemPrimitives { get; private set; }
	}
}
