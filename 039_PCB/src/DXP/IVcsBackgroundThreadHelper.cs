/*
 * Forwards a background status report for one path, turning the TVCSStatusSet into an
 * ITransportSet mask and widening the project to Object.
 */
using System;

using DesignExplorer.Public.Interface;
using System.Reflection.Emit;
using Transport;
using Microsoft.Win32;
using PEA;
using PEA.DocRef;
using Melnotro.DM.Indexing;
using Melnotro.DM;
using PPM.Shared;
using XPAgents.PrintAndExportWizards;

namespace DXP
{
    public static class IVcsBackgroundThreadHelper
    {
        public static void ReportStatus(this IVcsBackgroundThread vcsbackgroundthreadIntf, IVcsProject argVCSProject,
            String argFullPath, TVCSStatusSet argStatus)
        {
            Object arg1 =  argVCSProject;
            // Width 11 matches the width that IVcsManagerHelper and IVcsProjectHelper use when
            // reading TVCSStatusSet values back.
            ITransportSet transportSet = new TransportSet (SetHelper<TVCSStatus>.GetSetMask (argStatus, 11));
            vcsbackgroundthreadIntf.ReportStatus(arg1, argFullPath, transportSet);
        }

    }
}
