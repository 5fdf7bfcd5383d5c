/*
 * Sets the view on IServerModuleActionsSupport, widening the IServerDocumentView to object before
 * the call.
 */
namespace DXP;

public static class IServerModuleActionsSupportHelper
{
    public static void SetServerDocumentView(this IServerModuleActionsSupport servermoduleactionssupportIntf, IServerDocumentView argValue)
    {
        object COMArgValue = argValue;
        servermoduleactionssupportIntf.SetServerDocumentView(COMArgValue);
        return;
    }
} // IServerModuleActionsSupportHelper
