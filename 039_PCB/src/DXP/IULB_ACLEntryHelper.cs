/*
 * Converts an IULB_ACLEntry's user scope mode between the TEDM_ACLUserScopeMode enum and the Int32
 * the interface exchanges, using plain casts both ways.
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
    public static class IULB_ACLEntryHelper
    {
        public static void SetUserScopeMode(this IULB_ACLEntry ulb_aclentryIntf, TEDM_ACLUserScopeMode argValue)
        {
            Int32 dummy1 = (Int32)argValue;
            ulb_aclentryIntf.SetUserScopeMode(dummy1);
        }
        
        public static TEDM_ACLUserScopeMode GetUserScopeMode(this IULB_ACLEntry ulb_aclentryIntf)
        {
            Int32 dummyresult = ulb_aclentryIntf.@Internal_GetUserScopeMode();
            // No range check: an unknown Int32 becomes an unnamed enum value rather than an error.
            return (TEDM_ACLUserScopeMode)dummyresult;
        }
        
    }
}
