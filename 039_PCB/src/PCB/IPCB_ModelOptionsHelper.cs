/*
 * Forwards a search-path request to the model options, passing the project and both
 * IPCB_WideStrings arguments as plain object. The call itself returns nothing.
 */
namespace PCB {
    public static class IPCB_ModelOptionsHelper {
        public static void GetSearchPaths(this IPCB_ModelOptions pcb_modeloptionsIntf, EDP.IProject argProject, IPCB_WideStrings argbsoluteSearchPaths, IPCB_WideStrings argUnusedPaths) {
            object vargProject = (object)argProject;
            object vargbsoluteSearchPaths = argbsoluteSearchPaths;
            object vargUnusedPaths = argUnusedPaths;
            pcb_modeloptionsIntf.GetSearchPaths(vargProject, vargbsoluteSearchPaths, vargUnusedPaths);
        }
    } // IPCB_ModelOptionsHelper
} // namespace
