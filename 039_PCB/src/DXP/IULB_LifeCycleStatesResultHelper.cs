/*
 * Typed wrappers for the life-cycle states in an IULB_LifeCycleStatesResult: first state, state by
 * GUID string, the whole list, and a list setter. Each getter casts the object from its Internal_
 * counterpart to the expected interface, and the setter passes its list on as object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_LifeCycleStatesResultHelper
  {
    public static IULB_LifeCycleState GetFirstLifeCycleState(this IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf)
    {
      object retObj_GetFirstLifeCycleState = ulb_lifecyclestatesresultIntf.Internal_GetFirstLifeCycleState();

      // Null when the first entry is absent or not an IULB_LifeCycleState.
      return retObj_GetFirstLifeCycleState as IULB_LifeCycleState;
    }

    public static IULB_LifeCycleState GetLifeCycleStateByGUID(this IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf, string argGUID)
    {
      // The GUID goes to Internal_GetLifeCycleStateByGUID unchanged; a miss or a type mismatch
      // gives null.
      object retObj_GetLifeCycleStateByGUID = ulb_lifecyclestatesresultIntf.Internal_GetLifeCycleStateByGUID(argGUID);

      return retObj_GetLifeCycleStateByGUID as IULB_LifeCycleState;
    }

    public static IInterfaceList GetLifeCycleStates(this IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf)
    {
      object retObj_GetLifeCycleStates = ulb_lifecyclestatesresultIntf.Internal_GetLifeCycleStates();

      // The list as an IInterfaceList, or null if the object is of another type.
      return retObj_GetLifeCycleStates as IInterfaceList;
    }

    public static void SetLifeCycleStates(this IULB_LifeCycleStatesResult ulb_lifecyclestatesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Stored through the result's object-typed SetLifeCycleStates.
      ulb_lifecyclestatesresultIntf.SetLifeCycleStates(objargValue);
    }
  }
}
