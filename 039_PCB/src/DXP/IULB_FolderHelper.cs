/*
 * Typed wrappers over an IULB_Folder: folder parameters are reached by index or GUID, and
 * subfolders are reached by index or found by GUID. Getters and lookups narrow the interface's
 * untyped result with an as-cast; adders and setters widen the typed argument to Object so the
 * call binds to the interface's own untyped member.
 */
using System;

using DesignExplorer.Public.Interface;
using System.Reflection.Emit;
using Transport;
using PPM.Interface;
using PPM.Shared;
using PPM.DBO;
using Melnotro.DM.Indexing;
using Melnotro.DM;

namespace DXP
{
    public static class IULB_FolderHelper
    {
        public static IULB_FolderParameter GetParameter(this IULB_Folder ulb_folderIntf, Int32 argi)
        {
            Object dummyresult = ulb_folderIntf.@Internal_GetParameter(argi);
            // Null when the index slot is empty or the object is not an IULB_FolderParameter.
            return dummyresult as IULB_FolderParameter;
        }
        
        public static IULB_FolderParameter GetParameterByGUID(this IULB_Folder ulb_folderIntf, String argGUID)
        {
            Object dummyresult = ulb_folderIntf.@Internal_GetParameterByGUID(argGUID);
            return dummyresult as IULB_FolderParameter;
        }
        
        public static void AddFolderParameter(this IULB_Folder ulb_folderIntf, IULB_FolderParameter argParameter)
        {
            Object arg1 =  argParameter;
            ulb_folderIntf.AddFolderParameter(arg1);
        }
        
        public static IULB_Folder GetSubFolder(this IULB_Folder ulb_folderIntf, Int32 argIndex)
        {
            Object dummyresult = ulb_folderIntf.@Internal_GetSubFolder(argIndex);
            return dummyresult as IULB_Folder;
        }
        
        public static void SetSubFolder(this IULB_Folder ulb_folderIntf, Int32 argIndex, IULB_Folder argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_folderIntf.SetSubFolder(argIndex, dummy2);
        }
        
        public static void AddSubFolder(this IULB_Folder ulb_folderIntf, IULB_Folder argRecord)
        {
            Object arg1 =  argRecord;
            ulb_folderIntf.AddSubFolder(arg1);
        }
        
        public static IULB_Folder FindFolder(this IULB_Folder ulb_folderIntf, String argGUID)
        {
            Object dummyresult = ulb_folderIntf.@Internal_FindFolder(argGUID);
            // Null when the GUID lookup yields nothing or a non-folder object; the result is an
            // IULB_Folder, so it can be searched again with these same methods.
            return dummyresult as IULB_Folder;
        }
        
    }
}
