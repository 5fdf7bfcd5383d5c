/*
 * Converts an IEDM_SearchOptions object-class set between TEDM_ObjectClassSet and the interface's
 * ITransportSet through SetHelper: on write, a mask is wrapped in a TransportSet; on read, the
 * enum members are rebuilt.
 */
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
    public static class IEDM_SearchOptionsHelper
    {
        public static void SetObjectClassSet(this IEDM_SearchOptions edm_searchoptionsIntf,
            TEDM_ObjectClassSet argValue)
        {
            ITransportSet transportSet = new TransportSet (SetHelper<TEDM_ObjectClass>.GetSetMask (argValue, 8));
            edm_searchoptionsIntf.SetObjectClassSet(transportSet);
        }
        
        public static TEDM_ObjectClassSet GetObjectClassSet(this IEDM_SearchOptions edm_searchoptionsIntf)
        {
            ITransportSet transportSet = edm_searchoptionsIntf.@Internal_GetObjectClassSet();
            // The width 8 must match the one used in SetObjectClassSet, or a set would not
            // round-trip.
            return new TEDM_ObjectClassSet(SetHelper<TEDM_ObjectClass>.GetEnumSet(transportSet, 8));
        }
        
    }
}
