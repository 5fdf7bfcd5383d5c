/*
 * Typed wrappers over IVcsManager. The calls fall into a few shapes: project, document and
 * file-name arguments are widened to Object; object results are narrowed with as-casts that yield
 * null on a missing or mistyped object; status sets are rebuilt from the interface's ITransportSet
 * through SetHelper; and the provider type is cast to Int32. String and Boolean results pass
 * straight back. Paired Get and BackgroundGet methods take the same arguments and differ only in
 * which interface member they call.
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
    public static class IVcsManagerHelper
    {
        public static TVCSStatusSet GetDocumentStatus(this IVcsManager vcsmanagerIntf, String argDocument)
        {
            ITransportSet transportSet = vcsmanagerIntf.@Internal_GetDocumentStatus(argDocument);
            // Width 11 is the same width used wherever a TVCSStatusSet crosses this layer,
            // including the writes in IVcsBackgroundThreadHelper, so sets read here match sets
            // reported there.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(transportSet, 11));
        }
        
        public static IDXPSVNDatabaseLibDocument GetSVNDblibDocForDocument(this IVcsManager vcsmanagerIntf,
            IDXPDocument argDocument)
        {
            Object dummy1 =  argDocument;
            Object dummyresult = vcsmanagerIntf.@Internal_GetSVNDblibDocForDocument(dummy1);
            // Null when Internal_GetSVNDblibDocForDocument returns nothing or an object that is
            // not an IDXPSVNDatabaseLibDocument.
            return dummyresult as IDXPSVNDatabaseLibDocument;
        }
        
        public static Boolean CheckoutSVNDBLIBWorkingFolders(this IVcsManager vcsmanagerIntf,
            IDXPSVNDatabaseLibDocument argSVNDbLibDoc)
        {
            Object dummy1 =  argSVNDbLibDoc;
            // The same document type feeds NeedToCheckoutSVNDBLIBWorkingFolders below; this
            // wrapper does not call it, so any check-before-checkout order is left to the caller.
            Boolean result = vcsmanagerIntf.CheckoutSVNDBLIBWorkingFolders(dummy1);
            return (result);        
        }
        
        public static Boolean NeedToCheckoutSVNDBLIBWorkingFolders(this IVcsManager vcsmanagerIntf,
            IDXPSVNDatabaseLibDocument argSVNDbLibDoc)
        {
            Object dummy1 =  argSVNDbLibDoc;
            Boolean result = vcsmanagerIntf.NeedToCheckoutSVNDBLIBWorkingFolders(dummy1);
            return (result);        
        }
        
        public static void Refresh(this IVcsManager vcsmanagerIntf, IVcsFileNames argDocuments)
        {
            Object arg1 =  argDocuments;
            // The file-name collection is widened to Object so the call binds to the interface's
            // own untyped Refresh rather than this extension.
            vcsmanagerIntf.Refresh(arg1);
        }
        
        public static String GetStatusString(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object arg1 =  argVCSProject;
            String result = vcsmanagerIntf.GetStatusString(arg1, argFullPath);
            return (result);        
        }
        
        public static String BackgroundGetStatusString(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object arg1 =  argVCSProject;
            // Takes the same arguments and gives the same result as GetStatusString; only the
            // interface member differs.
            String result = vcsmanagerIntf.BackgroundGetStatusString(arg1, argFullPath);
            return (result);        
        }
        
        public static String GetLocationInRepository(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object arg1 =  argVCSProject;
            String result = vcsmanagerIntf.GetLocationInRepository(arg1, argFullPath);
            return (result);        
        }
        
        public static IVcsProject CreateVcsProject(this IVcsManager vcsmanagerIntf, IDXPProject argProject,
            String argProjectFullPath)
        {
            Object dummy1 =  argProject;
            Object dummyresult = vcsmanagerIntf.@Internal_CreateVcsProject(dummy1, argProjectFullPath);
            // The new IVcsProject is narrowed with an as-cast. A null here means the interface
            // returned nothing or something else, and any IVcsProjectHelper extension would then
            // throw a NullReferenceException when it calls into the null project.
            return dummyresult as IVcsProject;
        }
        
        public static IVcsRevisions BackgroundGetRevisions(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object dummy1 =  argVCSProject;
            Object dummyresult = vcsmanagerIntf.@Internal_BackgroundGetRevisions(dummy1, argFullPath);
            // Null when Internal_BackgroundGetRevisions returns nothing or a non-IVcsRevisions
            // object.
            return dummyresult as IVcsRevisions;
        }
        
        public static TVCSStatusSet BackgroundGetStatus(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object dummy1 =  argVCSProject;
            ITransportSet transportSet = vcsmanagerIntf.@Internal_BackgroundGetStatus(dummy1, argFullPath);
            // The status set is decoded with width 11, as in GetStatus and GetDocumentStatus.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(transportSet, 11));
        }
        
        public static TVCSStatusSet GetStatus(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object dummy1 =  argVCSProject;
            ITransportSet transportSet = vcsmanagerIntf.@Internal_GetStatus(dummy1, argFullPath);
            // Unlike BackgroundGetStatus, this calls Internal_GetStatus, but the decoding is
            // identical.
            return new TVCSStatusSet(SetHelper<TVCSStatus>.GetEnumSet(transportSet, 11));
        }
        
        public static IVcsRevisions GetRevisions(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            String argFullPath)
        {
            Object dummy1 =  argVCSProject;
            Object dummyresult = vcsmanagerIntf.@Internal_GetRevisions(dummy1, argFullPath);
            return dummyresult as IVcsRevisions;
        }
        
        public static String CommitInteractively(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            IVcsFileNames argFileNames)
        {
            Object dummy1 =  argVCSProject;
            Object dummy2 =  argFileNames;
            // Both the project and the file names are widened; the String result passes through
            // untouched.
            String result = vcsmanagerIntf.CommitInteractively(dummy1, dummy2);
            return (result);        
        }
        
        public static String UpdateInteractively(this IVcsManager vcsmanagerIntf, IVcsProject argVCSProject,
            IVcsFileNames argFileNames)
        {
            Object dummy1 =  argVCSProject;
            Object dummy2 =  argFileNames;
            String result = vcsmanagerIntf.UpdateInteractively(dummy1, dummy2);
            return (result);        
        }
        
        public static IVcsProvider GetProviderByType(this IVcsManager vcsmanagerIntf, TProviderType argProviderType)
        {
            Int32 dummy1 = (Int32)argProviderType;
            // The provider type goes as its Int32 value; the returned provider is null if it is
            // absent or not an IVcsProvider.
            Object dummyresult = vcsmanagerIntf.@Internal_GetProviderByType(dummy1);
            return dummyresult as IVcsProvider;
        }
        
    }
}
