/*
 * Forwards CompileAGUIDesign to the embedded module with the server document and project
 * unchanged, and returns the module's boolean result as is.
 */
namespace Embedded
{
    public static class IEmbeddedModuleHelper
    {
        public static bool CompileAGUIDesign(this IEmbeddedModule embeddedmoduleIntf, DXP.IServerDocument argServerDocument, EDP.IProject argProject)
        {
            var __tmp0 = argServerDocument;
            var __tmp1 = argProject;

            var __wrappedRetVal = embeddedmoduleIntf.CompileAGUIDesign(__tmp0, __tmp1);
            return __wrappedRetVal;
        }
    }
}
