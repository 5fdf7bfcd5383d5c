/*
 * Typed wrappers over an IULB_LifeCycleDefinition. The lifecycle management mode crosses as an
 * Int32 cast to and from TULB_LifeCycleManagement. Three indexed lists follow the same get, set
 * and add pattern: stages (also fetched by GUID), state transitions, and content type links (also
 * found by content type GUID). Getters narrow the interface's untyped result with an as-cast, and
 * setters and adders widen the typed record to Object before calling the interface.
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
    public static class IULB_LifeCycleDefinitionHelper
    {
        public static void SetLifeCycleManagement(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            TULB_LifeCycleManagement argValue)
        {
            Int32 dummy1 = (Int32)argValue;
            // The enum's underlying number is passed as is; no mapping table sits between the enum
            // and the interface.
            ulb_lifecycledefinitionIntf.SetLifeCycleManagement(dummy1);
        }
        
        public static TULB_LifeCycleManagement GetLifeCycleManagement(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf)
        {
            Int32 dummyresult = ulb_lifecycledefinitionIntf.@Internal_GetLifeCycleManagement();
            // No range check: an Int32 outside the enum's members becomes an unnamed
            // TULB_LifeCycleManagement value without an exception.
            return (TULB_LifeCycleManagement)dummyresult;
        }
        
        public static IULB_LifeCycleStage GetStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            Int32 argIndex)
        {
            Object dummyresult = ulb_lifecycledefinitionIntf.@Internal_GetStage(argIndex);
            // Null when the index slot is empty or holds something other than an
            // IULB_LifeCycleStage.
            return dummyresult as IULB_LifeCycleStage;
        }
        
        public static IULB_LifeCycleStage GetStageByGUID(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            String argGUID)
        {
            Object dummyresult = ulb_lifecycledefinitionIntf.@Internal_GetStageByGUID(argGUID);
            // Looks up by GUID string; the result is null both when no stage is returned and when
            // the object has another type, so the two cases cannot be told apart here.
            return dummyresult as IULB_LifeCycleStage;
        }
        
        public static void SetStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf, Int32 argIndex,
            IULB_LifeCycleStage argRecord)
        {
            Object dummy2 =  argRecord;
            // The index passes through unchanged; only the stage record is widened.
            ulb_lifecycledefinitionIntf.SetStage(argIndex, dummy2);
        }
        
        public static void AddStage(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            IULB_LifeCycleStage argRecord)
        {
            Object arg1 =  argRecord;
            ulb_lifecycledefinitionIntf.AddStage(arg1);
        }
        
        public static IULB_LifeCycleStateTransition GetStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            Int32 argIndex)
        {
            Object dummyresult = ulb_lifecycledefinitionIntf.@Internal_GetStateTransition(argIndex);
            // Null when the slot is empty or the object is not an IULB_LifeCycleStateTransition.
            return dummyresult as IULB_LifeCycleStateTransition;
        }
        
        public static void SetStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            Int32 argIndex, IULB_LifeCycleStateTransition argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_lifecycledefinitionIntf.SetStateTransition(argIndex, dummy2);
        }
        
        public static void AddStateTransition(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            IULB_LifeCycleStateTransition argRecord)
        {
            Object arg1 =  argRecord;
            ulb_lifecycledefinitionIntf.AddStateTransition(arg1);
        }
        
        public static IULB_ContentTypeLink GetContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            Int32 argIndex)
        {
            Object dummyresult = ulb_lifecycledefinitionIntf.@Internal_GetContentTypeLink(argIndex);
            // Null when the slot holds something other than an IULB_ContentTypeLink.
            return dummyresult as IULB_ContentTypeLink;
        }
        
        public static void SetContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            Int32 argIndex, IULB_ContentTypeLink argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_lifecycledefinitionIntf.SetContentTypeLink(argIndex, dummy2);
        }
        
        public static void AddContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            IULB_ContentTypeLink argRecord)
        {
            Object arg1 =  argRecord;
            ulb_lifecycledefinitionIntf.AddContentTypeLink(arg1);
        }
        
        public static IULB_ContentTypeLink FindContentTypeLink(this IULB_LifeCycleDefinition ulb_lifecycledefinitionIntf,
            String argContentTypeGUID)
        {
            Object dummyresult = ulb_lifecycledefinitionIntf.@Internal_FindContentTypeLink(argContentTypeGUID);
            // Searches by content type GUID rather than by the link's own position; the result is
            // null if nothing or a non-link object comes back.
            return dummyresult as IULB_ContentTypeLink;
        }
        
    }
}
