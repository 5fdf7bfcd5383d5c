/*
 * Typed helpers for a schematic library. The current component, added or removed components and
 * lookups by library reference are exchanged as object and cast back to ISch_Component. The
 * iterator and rule-checker factories return ISch_Iterator and ISch_LibraryRuleChecker.
 * Sch_LibraryRuleChecker_Destroy takes the checker by ref and writes back whatever the library
 * leaves in it.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_LibHelper
    {
        public static  void SetState_Current_SchComponent(this ISch_Lib sch_libIntf, ISch_Component argValue)
        {
          object i = argValue;
          sch_libIntf.SetState_Current_SchComponent(i);
        }

        public static  ISch_Component GetState_Current_SchComponent(this ISch_Lib sch_libIntf)
        {
          return sch_libIntf.Internal_GetState_Current_SchComponent()
            as ISch_Component;
        }

        public static  void AddSchComponent(this ISch_Lib sch_libIntf, ISch_Component argComponent)
        {
          object i = argComponent;
          sch_libIntf.AddSchComponent(i);
        }

        public static  void RemoveSchComponent(this ISch_Lib sch_libIntf, ISch_Component argComponent)
        {
          object i = argComponent;
          sch_libIntf.RemoveSchComponent(i);
        }

        public static  ISch_Iterator SchLibIterator_Create(this ISch_Lib sch_libIntf)
        {
          return sch_libIntf.Internal_SchLibIterator_Create()
            as ISch_Iterator;
        }

        public static  ISch_LibraryRuleChecker Sch_LibraryRuleChecker_Create(this ISch_Lib sch_libIntf)
        {
          return sch_libIntf.Internal_Sch_LibraryRuleChecker_Create()
            as ISch_LibraryRuleChecker;
        }

        public static  ISch_Component GetState_SchComponentByLibRef(this ISch_Lib sch_libIntf, string argLibRef)
        {
          // Returns null when the library returns null or a non-component object for the given
          // reference.
          return sch_libIntf.Internal_GetState_SchComponentByLibRef(argLibRef)
            as ISch_Component;
        }

        public static  void Sch_LibraryRuleChecker_Destroy(this ISch_Lib sch_libIntf, ref ISch_LibraryRuleChecker argRuleChecker)
        {
          object i = argRuleChecker;
          // The library method takes a ref object, so the checker goes in through a local and
          // comes back out of it.
          sch_libIntf.Sch_LibraryRuleChecker_Destroy(ref i);
          // The ref argument is overwritten with whatever the library left in the local, cast with
          // as; if that is null or not a rule checker, the caller's variable becomes null.
          argRuleChecker = i as ISch_LibraryRuleChecker;
        }
    }
}
