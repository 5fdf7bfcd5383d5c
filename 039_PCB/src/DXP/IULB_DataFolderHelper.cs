/*
 * Typed wrappers over an IULB_DataFolder, which holds two indexed lists: data files and child
 * folders. Each list has a get, set and add wrapper. Gets narrow the untyped item with an as-cast,
 * and sets and adds widen the typed record to Object before calling the interface.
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
    public static class IULB_DataFolderHelper
    {
        public static IULB_DataFile GetFile(this IULB_DataFolder ulb_datafolderIntf, Int32 argIndex)
        {
            Object dummyresult = ulb_datafolderIntf.@Internal_GetFile(argIndex);
            // Null when the slot is empty or does not hold an IULB_DataFile.
            return dummyresult as IULB_DataFile;
        }
        
        public static void SetFile(this IULB_DataFolder ulb_datafolderIntf, Int32 argIndex, IULB_DataFile argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_datafolderIntf.SetFile(argIndex, dummy2);
        }
        
        public static void AddFile(this IULB_DataFolder ulb_datafolderIntf, IULB_DataFile argRecord)
        {
            Object arg1 =  argRecord;
            ulb_datafolderIntf.AddFile(arg1);
        }
        
        public static IULB_DataFolder GetFolder(this IULB_DataFolder ulb_datafolderIntf, Int32 argIndex)
        {
            Object dummyresult = ulb_datafolderIntf.@Internal_GetFolder(argIndex);
            // Folders nest: the child comes back typed as IULB_DataFolder, so these same
            // extensions apply to it; the result is null when the object is some other type.
            return dummyresult as IULB_DataFolder;
        }
        
        public static void SetFolder(this IULB_DataFolder ulb_datafolderIntf, Int32 argIndex,
            IULB_DataFolder argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_datafolderIntf.SetFolder(argIndex, dummy2);
        }
        
        public static void AddFolder(this IULB_DataFolder ulb_datafolderIntf, IULB_DataFolder argRecord)
        {
            Object arg1 =  argRecord;
            ulb_datafolderIntf.AddFolder(arg1);
        }
        
    }
}
