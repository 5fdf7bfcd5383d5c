/*
 * Forwards a project and two string lists to the model options' GetSearchPaths, passing each one
 * as a plain object.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_ModelOptions interface.
    /// </summary>
    public static class IPCB_ModelOptionsHelper
    {
        /// <summary>
        /// Each argument is upcast to System.Object without conversion, so the interface call
        /// receives the same list instances the caller passed.
        /// </summary>
        public static void GetSearchPaths(this IPCB_ModelOptions pcb_modeloptionsIntf, IProject argProject, IPCB_WideStrings argbsoluteSearchPaths, IPCB_WideStrings argUnusedPaths)
        {
            System.Object dummy_argProject;
            System.Object dummy_argbsoluteSearchPaths;
            System.Object dummy_argUnusedPaths;
            dummy_argProject = argProject;
            dummy_argbsoluteSearchPaths = argbsoluteSearchPaths;
            dummy_argUnusedPaths = argUnusedPaths;
            pcb_modeloptionsIntf.GetSearchPaths(dummy_argProject, dummy_argbsoluteSearchPaths, dummy_argUnusedPaths);
        }

    }

}
