/*
 * Typed wrappers for a schematic library: setting and getting the current component, adding and
 * removing components, looking one up by library reference, and creating an iterator or a rule
 * checker. Created and looked-up objects come back from Internal_ members as object and are
 * narrowed with as, so a missing or mismatched result is null.
 */
using System;

namespace SCH
{
    public static class ISch_LibHelper
    {
        /// <summary>
        /// The component is passed as object; GetState_Current_SchComponent reads the current one
        /// back and narrows it to ISch_Component.
        /// </summary>
        public static void SetState_Current_SchComponent(this ISch_Lib sch_libIntf, ISch_Component argValue)
        {
            object inputArgValue = argValue;
            sch_libIntf.SetState_Current_SchComponent(inputArgValue);
        }
        
        public static ISch_Component GetState_Current_SchComponent(this ISch_Lib sch_libIntf)
        {
            object methodReturnValue = sch_libIntf.Internal_GetState_Current_SchComponent();
            return methodReturnValue as ISch_Component;
        }
        
        public static void AddSchComponent(this ISch_Lib sch_libIntf, ISch_Component argComponent)
        {
            object inputArgComponent = argComponent;
            sch_libIntf.AddSchComponent(inputArgComponent);
        }
        
        public static void RemoveSchComponent(this ISch_Lib sch_libIntf, ISch_Component argComponent)
        {
            object inputArgComponent = argComponent;
            sch_libIntf.RemoveSchComponent(inputArgComponent);
        }
        
        /// <summary>
        /// Returns the iterator created through Internal_SchLibIterator_Create, or null if that
        /// object is not an ISch_Iterator.
        /// </summary>
        public static ISch_Iterator SchLibIterator_Create(this ISch_Lib sch_libIntf)
        {
            object methodReturnValue = sch_libIntf.Internal_SchLibIterator_Create();
            return methodReturnValue as ISch_Iterator;
        }
        
        /// <summary>
        /// The checker created here is the kind that Sch_LibraryRuleChecker_Destroy below takes by
        /// ref.
        /// </summary>
        public static ISch_LibraryRuleChecker Sch_LibraryRuleChecker_Create(this ISch_Lib sch_libIntf)
        {
            object methodReturnValue = sch_libIntf.Internal_Sch_LibraryRuleChecker_Create();
            return methodReturnValue as ISch_LibraryRuleChecker;
        }
        
        /// <summary>
        /// A library reference that matches nothing, or a result of another type, gives null here
        /// rather than an exception.
        /// </summary>
        public static ISch_Component GetState_SchComponentByLibRef(this ISch_Lib sch_libIntf, String argLibRef)
        {
            object methodReturnValue = sch_libIntf.Internal_GetState_SchComponentByLibRef(argLibRef);
            return methodReturnValue as ISch_Component;
        }

        /// <summary>
        /// The checker travels by ref: it is copied into an object local, which is passed by ref.
        /// Whatever the interface leaves in that local is narrowed back into the caller's variable,
        /// so if the callee sets it to null, the caller's variable ends up null.
        /// </summary>
        public static void Sch_LibraryRuleChecker_Destroy(this ISch_Lib sch_libIntf, ref ISch_LibraryRuleChecker argRuleChecker)
        {
            object inputArgRuleChecker = argRuleChecker;
            sch_libIntf.Sch_LibraryRuleChecker_Destroy(ref inputArgRuleChecker);
            argRuleChecker = inputArgRuleChecker as ISch_LibraryRuleChecker;
        }
    }
}
