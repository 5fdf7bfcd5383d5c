using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Helper for package model lists. The wrapper returns null when the raw result does not
	/// implement IIbisPackageModel.
	/// </summary>
	public static class IIbisPackageModelListHelper
	{
		/// <summary>
		///
		/// Get the package model stored at the index.
		/// </summary>
		public static IIbisPackageModel GetPackageModel (this SCH.IIbisPackageModelList ibispackagemodellistIntf, int argIndex) => ibispackagemodellistIntf.Internal_GetPackageModel(argIndex) as IIbisPackageModel;
	}
}
