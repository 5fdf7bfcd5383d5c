/*
 * Tracks a process nesting depth. PreProcess adds one and PostProcess subtracts one through
 * virtual hooks, and the count can also be read or overwritten directly. An override of a hook
 * that does not call the base method stops that side of the counting.
 */
using System;

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ProcessControl : SupportService, IProcessControl
    {
        private int processDepth = 0;
        /// <summary>
        /// The property goes through the dispatch methods, so it and host callers share one
        /// counter.
        /// </summary>
        public int ProcessDepth
        {
            get
            {
                return GetProcessDepth();
            }
            set
            {
                SetProcessDepth(value);
            }
        }
        //IProcessControl
        [DispId(137)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetProcessDepth()
        {
            return processDepth;
        }

        [DispId(138)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PostProcess(Object argContext, string argParameters)
        {
            PostProcessImpl(argContext, argParameters);
        }

        [DispId(139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PreProcess(Object argContext, string argParameters)
        {
            PreProcessImpl(argContext, argParameters);
        }

        [DispId(140)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void SetProcessDepth(int argValue)
        {
            processDepth = argValue;
        }

        //Implementation

        protected virtual void PreProcessImpl(Object argContext, string argParameters)
        {
            // Each PreProcess paired with one PostProcess brings the depth back to its earlier
            // value.
            processDepth++;
        }

        protected virtual void PostProcessImpl(Object argContext, string argParameters)
        {
            // There is no lower bound: a PostProcess without a matching PreProcess takes 0 to -1.
            processDepth--;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "ProcessControl");
        }
    }
}
