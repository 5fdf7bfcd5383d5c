namespace SCH
{
	/// <remarks>
	/// Encapsulates the interface to a FSM_Transition Designator object. This interface is designed to make it simpler
	/// for a Delphi script to interact with a State Machine file in a general way.
	/// </remarks>
	public interface IFSM_Transition
	{
		object Internal_GetState_SchComment();
	}
	/// <summary>
	/// Mirrors the state helper, returning the transition's comment as a schematic parameter.
	/// </summary>
	public static class IFSM_TransitionHelper
	{
		public static ISch_Parameter GetState_SchComment(this IFSM_Transition fsm_transitionIntf)
		{
			object retObj = fsm_transitionIntf.Internal_GetState_SchComment();
			// Null when the comment is absent or of another type.
			return retObj as ISch_Parameter;
		}
	}
}
