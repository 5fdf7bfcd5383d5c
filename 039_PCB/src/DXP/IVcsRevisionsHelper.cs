/*
 * Typed wrappers over IVcsRevisions: Add widens an IVcsRevisionInfo to Object, and GetItems reads
 * one back by index, narrowed with an as-cast.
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
    public static class IVcsRevisionsHelper
    {
        public static void Add(this IVcsRevisions vcsrevisionsIntf, IVcsRevisionInfo argItem)
        {
            Object arg1 =  argItem;
            vcsrevisionsIntf.Add(arg1);
        }
        
        public static IVcsRevisionInfo GetItems(this IVcsRevisions vcsrevisionsIntf, Int32 argIndex)
        {
            Object dummyresult = vcsrevisionsIntf.@Internal_GetItems(argIndex);
            // Null when the slot is empty or holds something that is not an IVcsRevisionInfo.
            return dummyresult as IVcsRevisionInfo;
        }
        
    }
}
