/*
 * Converts an IEDM_SearchItem's object class between the TEDM_ObjectClass enum and the Int32 the
 * interface exchanges, using plain casts in both directions.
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
    public static class IEDM_SearchItemHelper
    {
        public static void SetObjectClass(this IEDM_SearchItem edm_searchitemIntf, TEDM_ObjectClass argValue)
        {
            Int32 dummy1 = (Int32)argValue;
            edm_searchitemIntf.SetObjectClass(dummy1);
        }
        
        public static TEDM_ObjectClass GetObjectClass(this IEDM_SearchItem edm_searchitemIntf)
        {
            Int32 dummyresult = edm_searchitemIntf.@Internal_GetObjectClass();
            // The cast does not validate: an Int32 with no matching enum member becomes an unnamed
            // TEDM_ObjectClass value without any exception.
            return (TEDM_ObjectClass)dummyresult;
        }
        
    }
}
