/*
 * Fetches an IFPGAFlowModule's vendor tool manager as an IVendorToolManager; the as cast yields
 * null instead of throwing when the returned object is missing or of another type.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IFPGAFlowModuleHelper
    {
        public static IVendorToolManager GetVendorToolManager(this IFPGAFlowModule fpgaflowmoduleIntf)
        {
            object obj = fpgaflowmoduleIntf.Internal_GetVendorToolManager();
            return obj as IVendorToolManager;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
