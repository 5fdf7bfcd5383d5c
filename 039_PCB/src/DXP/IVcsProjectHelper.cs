/*
 * Typed wrappers over IVcsProject, one source of which is IVcsManager.CreateVcsProject. Most
 * wrappers widen an IVcsFileNames, design vault, thread or project argument to Object and return
 * the interface's Int32, String or Boolean result unchanged. Status queries rebuild a
 * TVCSStatusSet from the returned ITransportSet with SetHelper, and object results are narrowed
 * with as-casts that give null on a missing or mistyped object. Enum arguments and results cross
 * as Int32 casts with no range check. The class holds no fields, so any required call order comes
 * from the interface alone.
 */
using System;
using System.Collections.Generic;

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
    public static class IVcsProjectHelper
    {
        public static Int32 GetProjPath(this IVcsProject vcsprojectIntf, IVcsDesignVault argDesignVault)
        {
            Object arg1 =  argDesignVault;
            // The design vault goes in untyped and the Int32 comes straight back; this wrapper
            // adds no interpretation.
            Int32 result = vcsprojectIntf.GetProjPath(arg1);
            return (result);        
        }
        
        public static Int32 RemoveProject(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            // Like most file-name commands here, the Int32 result is returned unchanged, with no
            // check or mapping in this layer.
            Int32 result = vcsprojectIntf.RemoveProject(arg1, argComment);
            return (result);        
        }
        
        public static Int32 RunVcs(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.RunVcs(arg1);
            return (result);        
        }
        
        public static TVCSStatusSet GetStatus(this IVcsProject vcsprojectIntf, String argFileName,
            IVcsBackgroundThread argThread)
        {
            Object arg2 =  argThread;
            ITransportSet transportSet = vcsprojectIntf.@Internal_GetStatus(argFileName, arg2);
            // Only the thread is widened; the file name is a plain String. The set is decoded with
            // width 11, the same width used for VCS status sets elsewhere in this layer.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(transportSet, 11));
        }
        
        public static TVCSStatusSet GetStatusWithPrefetch(this IVcsProject vcsprojectIntf, String argFileName,
            IVcsBackgroundThread argThread)
        {
            Object arg2 =  argThread;
            ITransportSet transportSet = vcsprojectIntf.@Internal_GetStatusWithPrefetch(argFileName, arg2);
            // Takes the same arguments and uses the same decoding as GetStatus; only the interface
            // member differs.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(transportSet, 11));
        }
        
        public static Int32 CheckIn(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.CheckIn(arg1, argComment);
            return (result);        
        }
        
        public static Int32 CheckInKeep(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            // CheckInKeep has the same shape as CheckIn; both pass the comment string unchanged.
            Int32 result = vcsprojectIntf.CheckInKeep(arg1, argComment);
            return (result);        
        }
        
        public static Int32 Lock(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.Lock(arg1, argComment);
            return (result);        
        }
        
        public static Int32 Remove(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.Remove(arg1, argComment);
            return (result);        
        }
        
        public static Int32 Unlock(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            // Unlock, Get, History and Resolve take only file names and no comment.
            Int32 result = vcsprojectIntf.Unlock(arg1);
            return (result);        
        }
        
        public static Int32 Get(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.Get(arg1);
            return (result);        
        }
        
        public static Int32 History(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.History(arg1);
            return (result);        
        }
        
        public static Int32 Update(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            Boolean argForce)
        {
            Object arg1 =  argFileNames;
            // The force flag passes unchanged alongside the widened file names.
            Int32 result = vcsprojectIntf.Update(arg1, argForce);
            return (result);        
        }
        
        public static Int32 Commit(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames, 
            String argComment)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.Commit(arg1, argComment);
            return (result);        
        }
        
        public static Int32 Resolve(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            Int32 result = vcsprojectIntf.Resolve(arg1);
            return (result);        
        }
        
        public static IVcsRevisions GetRevisions(this IVcsProject vcsprojectIntf, String argFileName,
            IVcsBackgroundThread argThread)
        {
            Object arg2 =  argThread;
            Object dummyresult = vcsprojectIntf.@Internal_GetRevisions(argFileName, arg2);
            // Null when Internal_GetRevisions returns nothing or a non-IVcsRevisions object; items
            // are then read through IVcsRevisionsHelper.GetItems.
            return dummyresult as IVcsRevisions;
        }
        
        public static Int32 GetCommandOptions(this IVcsProject vcsprojectIntf, TVcsCommand argCommand)
        {
            Int32 dummy1 = (Int32)argCommand;
            // The command enum goes as its Int32 value; the Int32 options come back raw, so any
            // flag decoding is left to the caller.
            Int32 result = vcsprojectIntf.GetCommandOptions(dummy1);
            return (result);        
        }
        
        public static Boolean SupportsCommand(this IVcsProject vcsprojectIntf, TVcsCommand argCommand,
            String argFileName)
        {
            Int32 dummy1 = (Int32)argCommand;
            // Takes both the command, cast to Int32, and a file name, and returns the interface's
            // Boolean unchanged.
            Boolean result = vcsprojectIntf.SupportsCommand(dummy1, argFileName);
            return (result);        
        }
        
        public static String CheckoutProject(this IVcsProject vcsprojectIntf, IVcsDesignVault argDesignVault,
            String argPath, String argLocalPath, String argRelPath)
        {
            Object dummy1 =  argDesignVault;
            // Only the design vault is widened; the three path strings go through unchanged and
            // the String result comes straight back.
            String result = vcsprojectIntf.CheckoutProject(dummy1, argPath, argLocalPath, argRelPath);
            return (result);        
        }
        
        public static void InitializeAndAddFiles(this IVcsProject vcsprojectIntf, VCSAddFilesSettings argSettings)
        {
            // Here the argument is converted to IVCSAddFilesSettings instead of Object, so
            // VCSAddFilesSettings must be convertible to that interface for this to compile.
            IVCSAddFilesSettings arg1 =  argSettings;
            vcsprojectIntf.InitializeAndAddFiles(arg1);
        }
        
        public static void List(this IVcsProject vcsprojectIntf, String argLocalFolderFullPath,
            IVcsFileNames argFileNames)
        {
            Object arg2 =  argFileNames;
            // Only the file-name collection is widened; the folder path is a plain String.
            vcsprojectIntf.List(argLocalFolderFullPath, arg2);
        }
        
        public static Int32 CleanUp(this IVcsProject vcsprojectIntf, IVcsFileNames argFolders)
        {
            Object arg1 =  argFolders;
            // The argument holds folders, though it is typed as IVcsFileNames like the file lists.
            Int32 result = vcsprojectIntf.CleanUp(arg1);
            return (result);        
        }
        
        public static IDXPProject GetProject(this IVcsProject vcsprojectIntf)
        {
            Object dummyresult = vcsprojectIntf.@Internal_GetProject();
            // The getter yields null if Internal_GetProject returns nothing or a non-IDXPProject
            // object.
            return dummyresult as IDXPProject;
        }
        
        public static void SetProject(this IVcsProject vcsprojectIntf, IDXPProject argProject)
        {
            Object arg1 =  argProject;
            vcsprojectIntf.SetProject(arg1);
        }
        
        public static IVcsDesignVault DesignVault(this IVcsProject vcsprojectIntf)
        {
            Object dummyresult = vcsprojectIntf.@Internal_DesignVault();
            return dummyresult as IVcsDesignVault;
        }
        
        public static TProviderType ProviderType(this IVcsProject vcsprojectIntf)
        {
            Int32 dummyresult = vcsprojectIntf.@Internal_ProviderType();
            // No range check: an Int32 without a TProviderType member becomes an unnamed value,
            // which IVcsManager.GetProviderByType would pass back as the same Int32.
            return (TProviderType)dummyresult;
        }
        
        public static String Delete(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            String result = vcsprojectIntf.Delete(arg1);
            // Delete and Revert return a String rather than the Int32 that the other file-name
            // commands give.
            return (result);        
        }
        
        public static String Revert(this IVcsProject vcsprojectIntf, IVcsFileNames argFileNames)
        {
            Object arg1 =  argFileNames;
            String result = vcsprojectIntf.Revert(arg1);
            return (result);        
        }
        
    }
}
