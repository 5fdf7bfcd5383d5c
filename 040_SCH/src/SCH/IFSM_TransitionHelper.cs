using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The FSM Transition interface is internally implemented by the Melnotro Designer.
   /// This interface is used to manipulate with the transition properties.
   /// </summary>
   public static class IFSM_TransitionHelper
   {
         /// <summary>
         /// Null when the transition has no comment parameter of type ISch_Parameter.
         /// </summary>
         public static SCH.ISch_Parameter GetState_SchComment(this SCH.IFSM_Transition fsm_transitionIntf) => fsm_transitionIntf.Internal_GetState_SchComment() as SCH.ISch_Parameter;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
