/*
 * Two extension methods on ISignalIntegrityServerModule return typed objects: one looks up an
 * ISiModelImplementationDocument by path, the other creates an ISiPinModel from a parameter
 * string. Each narrows the returned object with as, so a missing or wrongly typed result comes
 * back as null.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class ISignalIntegrityServerModuleHelper
    {
        public static ISiModelImplementationDocument GetSiModelImplementationDocumentByPath(this ISignalIntegrityServerModule signalintegrityservermoduleIntf, System.String argPath)
        {
            object obj = signalintegrityservermoduleIntf.Internal_GetSiModelImplementationDocumentByPath(argPath);
            return obj as ISiModelImplementationDocument;
        }

        public static ISiPinModel CreateSiPinModel(this ISignalIntegrityServerModule signalintegrityservermoduleIntf, System.String argParams)
        {
            object obj = signalintegrityservermoduleIntf.Internal_CreateSiPinModel(argParams);
            return obj as ISiPinModel;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
