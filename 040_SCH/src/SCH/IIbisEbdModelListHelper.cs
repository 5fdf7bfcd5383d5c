using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Typed access to EBD model lists. Every cast result is null when the raw object is not an
	/// IIbisEbdModel.
	/// </summary>
	public static class IIbisEbdModelListHelper
	{
		/// <summary>
		///
		/// Get the EBD model stored at the index.
		/// </summary>
		public static IIbisEbdModel GetEbdModel (this SCH.IIbisEbdModelList ibisebdmodellistIntf, int argIndex) => ibisebdmodellistIntf.Internal_GetEbdModel(argIndex) as IIbisEbdModel;
	}
}
