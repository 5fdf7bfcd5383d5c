/*
 * Reads and writes named parameters on a planar sketch, all kept in one layer attribute set
 * through ParamsStorage. Both text and integer forms are offered; the integer getter returns 0
 * when ParamsStorage yields no value, so an absent parameter and a stored zero read the same.
 */
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
	public static class PlanarSketchExtension
	{
		#region Fields
		private const string CollaborationStorageNAME = "MelnotroInventorLayerAttribSet";
		#endregion

		#region Methods

		public static string CollaborationStorageName() => CollaborationStorageNAME;
      
      public static string GetParameter(this PlanarSketch sketch, string paramName)
		{
			return ParamsStorage.GetParameter(sketch, CollaborationStorageNAME, paramName);
		}

		public static void SetParameter(this PlanarSketch sketch, string paramName, string value)
		{
			ParamsStorage.SetParameter(sketch, CollaborationStorageNAME, paramName, value);
		}

		public static int GetIntParameter(this PlanarSketch sketch, string paramName)
		{
			return ParamsStorage.GetIntegerParameter(sketch, CollaborationStorageNAME, paramName) ?? 0;
		}

		public static void SetIntParameter(this PlanarSketch sketch, string paramName, int value)
		{
			ParamsStorage.SetIntegerParameter(sketch, CollaborationStorageNAME, paramName, value);
		}
		#endregion
	}
}
