/*
 * Typed wrappers over IEDM_Object's untyped Replicate and CopyTo: the replica is narrowed with an
 * as-cast, and the copy target is widened to Object.
 */
using System;
using System.Collections.Generic;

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
    public static class IEDM_ObjectHelper
    {
        public static IEDM_Object Replicate(this IEDM_Object edm_objectIntf)
        {
            Object dummyresult = edm_objectIntf.@Internal_Replicate();
            // A replica that is null or not an IEDM_Object comes back as null.
            return dummyresult as IEDM_Object;
        }
        
        public static void CopyTo(this IEDM_Object edm_objectIntf, IEDM_Object argObject)
        {
            Object arg1 =  argObject;
            edm_objectIntf.CopyTo(arg1);
        }
        
    }
}
