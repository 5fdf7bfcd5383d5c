using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Factory helpers. Both return null if the raw object is not the expected interface.
	/// </summary>
	public static class IIbisModelManagerHelper
	{
		/// <summary>
		///
		/// Create an IBIS file.
		/// </summary>
		public static IIbisFile CreateIbisFile (this SCH.IIbisModelManager ibismodelmanagerIntf, string argFileName) => ibismodelmanagerIntf.Internal_CreateIbisFile(argFileName) as IIbisFile;
		/// <summary>
		///
		/// Create an IBIS model implementation object.
		/// </summary>
		public static IIbisModelImplementation CreateIbisImplementation (this SCH.IIbisModelManager ibismodelmanagerIntf) => ibismodelmanagerIntf.Internal_CreateIbisImplementation() as IIbisModelImplementation;
	}
}
