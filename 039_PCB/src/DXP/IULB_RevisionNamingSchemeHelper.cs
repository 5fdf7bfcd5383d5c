/*
 * Typed wrappers over an IULB_RevisionNamingScheme with two indexed lists: naming levels and
 * content type links, where the links can also be found by content type GUID. Getters and the
 * finder narrow the interface's untyped result with an as-cast; setters and adders widen the typed
 * record to Object before calling the interface.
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
    public static class IULB_RevisionNamingSchemeHelper
    {
        public static IULB_RevisionNameLevel GetLevel(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            Int32 argIndex)
        {
            Object dummyresult = ulb_revisionnamingschemeIntf.@Internal_GetLevel(argIndex);
            // Null when the slot is empty or holds something other than an IULB_RevisionNameLevel.
            return dummyresult as IULB_RevisionNameLevel;
        }
        
        public static void SetLevel(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf, Int32 argIndex,
            IULB_RevisionNameLevel argRecord)
        {
            Object dummy2 =  argRecord;
            // The index passes through unchanged; only the level record is widened.
            ulb_revisionnamingschemeIntf.SetLevel(argIndex, dummy2);
        }
        
        public static void AddLevel(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            IULB_RevisionNameLevel argRecord)
        {
            Object arg1 =  argRecord;
            ulb_revisionnamingschemeIntf.AddLevel(arg1);
        }
        
        public static IULB_ContentTypeLink GetContentTypeLink(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            Int32 argIndex)
        {
            Object dummyresult = ulb_revisionnamingschemeIntf.@Internal_GetContentTypeLink(argIndex);
            // Uses the same content-type-link pattern as the lifecycle definition helper, but on
            // the naming scheme's own list; the result is null for a non-link slot.
            return dummyresult as IULB_ContentTypeLink;
        }
        
        public static void SetContentTypeLink(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            Int32 argIndex, IULB_ContentTypeLink argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_revisionnamingschemeIntf.SetContentTypeLink(argIndex, dummy2);
        }
        
        public static void AddContentTypeLink(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            IULB_ContentTypeLink argRecord)
        {
            Object arg1 =  argRecord;
            ulb_revisionnamingschemeIntf.AddContentTypeLink(arg1);
        }
        
        public static IULB_ContentTypeLink FindContentTypeLink(this IULB_RevisionNamingScheme ulb_revisionnamingschemeIntf,
            String argContentTypeGUID)
        {
            Object dummyresult = ulb_revisionnamingschemeIntf.@Internal_FindContentTypeLink(argContentTypeGUID);
            // Null when Internal_FindContentTypeLink returns nothing or an object of another type.
            return dummyresult as IULB_ContentTypeLink;
        }
        
    }
}
