/*
 * Typed wrappers over an IULB_LifeCycleStage's indexed list of states. GetState narrows the
 * untyped item to IULB_LifeCycleState with an as-cast, and SetState and AddState widen the state
 * to Object before calling the interface.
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
    public static class IULB_LifeCycleStageHelper
    {
        public static IULB_LifeCycleState GetState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, Int32 argIndex)
        {
            Object dummyresult = ulb_lifecyclestageIntf.@Internal_GetState(argIndex);
            // Null when the slot is empty or does not hold an IULB_LifeCycleState.
            return dummyresult as IULB_LifeCycleState;
        }
        
        public static void SetState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, Int32 argIndex,
            IULB_LifeCycleState argRecord)
        {
            Object dummy2 =  argRecord;
            ulb_lifecyclestageIntf.SetState(argIndex, dummy2);
        }
        
        public static void AddState(this IULB_LifeCycleStage ulb_lifecyclestageIntf, IULB_LifeCycleState argRecord)
        {
            Object arg1 =  argRecord;
            ulb_lifecyclestageIntf.AddState(arg1);
        }
        
    }
}
