/*
 * Fetches a signal-integrity model document by path and creates a pin model from a parameter
 * string, casting each internal result with as. A null return means the internal call gave null or
 * an object of another type. The path and parameter strings are passed on untouched.
 */
namespace SCH;

public static class ISignalIntegrityServerModuleHelper
{
	public static ISiModelImplementationDocument GetSiModelImplementationDocumentByPath(this ISignalIntegrityServerModule signalintegrityservermoduleIntf, string argPath)
	{
		return signalintegrityservermoduleIntf.Internal_GetSiModelImplementationDocumentByPath(argPath) as ISiModelImplementationDocument;
	}

	public static ISiPinModel CreateSiPinModel(this ISignalIntegrityServerModule signalintegrityservermoduleIntf, string argParams)
	{
		return signalintegrityservermoduleIntf.Internal_CreateSiPinModel(argParams) as ISiPinModel;
	}
}
