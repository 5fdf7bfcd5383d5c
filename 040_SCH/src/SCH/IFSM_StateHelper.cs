using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The FSM State interface is internally implemented by the Melnotro Designer.
   /// This interface is used to manipulate with the state properties.
   /// </summary>
   public static class IFSM_StateHelper
   {
         /// <summary>
         /// Null when the state has no comment parameter of type ISch_Parameter.
         /// </summary>
         public static SCH.ISch_Parameter GetState_SchComment(this SCH.IFSM_State fsm_stateIntf) => fsm_stateIntf.Internal_GetState_SchComment() as SCH.ISch_Parameter;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
