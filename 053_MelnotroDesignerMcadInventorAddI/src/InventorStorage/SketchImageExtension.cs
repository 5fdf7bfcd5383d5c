/*
 * Reads and writes named text parameters on a sketch image, kept in a single image attribute set
 * through ParamsStorage; the set name is exposed so callers can search by it.
 */
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
	public static class SketchImageExtension
	{
		#region Fields
		private const string CollaborationStorageNAME = "MelnotroInventorImageAttribSet";
		#endregion

		#region Methods

		public static string CollaborationStorageName() => CollaborationStorageNAME;
      
      public static string GetParameter(this SketchImage img, string paramName)
		{
			return ParamsStorage.GetParameter(img, CollaborationStorageNAME, paramName);
		}

		public static void SetParameter(this SketchImage img, string paramName, string value)
		{
			ParamsStorage.SetParameter(img, CollaborationStorageNAME, paramName, value);
		}
		#endregion
	}
}
