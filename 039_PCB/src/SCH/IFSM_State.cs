namespace SCH
{
	/// <remarks>
	/// Encapsulates the interface to a FSM_State Designator object. This interface is designed to make it simpler for a
	/// Delphi script to interact with a State Machine file in a general way.
	/// </remarks>
	public interface IFSM_State
	{
		object Internal_GetState_SchComment();
	}
	/// <summary>
	/// Exposes the state's comment as a typed schematic parameter.
	/// </summary>
	public static class IFSM_StateHelper
	{
		public static ISch_Parameter GetState_SchComment(this IFSM_State fsm_stateIntf)
		{
			object retObj = fsm_stateIntf.Internal_GetState_SchComment();
			// Null when the state has no comment or the host object is not an ISch_Parameter.
			return retObj as ISch_Parameter;
		}
	}
}
