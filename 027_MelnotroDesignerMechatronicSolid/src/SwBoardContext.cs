/*
 * Bundles what is known about one board while it is handled: design data, the host assembly, the
 * outline part and component, configuration, and the folder paths for parts and models.
 */
using System.Windows;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.SolidSDK;
using Newtonsoft.Json.Linq;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	public class SwBoardContext
	{
		public SwBoardContext()
		{
			// The multi-region context gets a reference back to this object, so it can read the
			// properties set later. The property has no setter.
			MultiRegionContext = new SwMultiRegionBoardContext(this);
		}

		public BoardDesignData BoardData { get; set; }

		public SwBoardAssembly SwBoard { get; set; }
		public PartDoc BoardOutlinePart { get; set; }
		public Component2 BoardOutlineComponent { get; set; }
		public AssemblyDoc Assembly { get; set; }
		public SwDesigndataConfiguration Configuration { get; set; }

		public string BoardFolderPath { get; set; }

		public string PartsFolderPath { get; set; }
		public string DownloadedModelsFolderPath { get; set; }

		public string ExportedPartsFolderPath { get; set; }

		public SwMultiRegionBoardContext MultiRegionContext { get; }
	}
}
