/*
 * Adds typed extension methods over ISch_BasicContainer, whose underlying members take or return
 * object. Results from the Internal_ members are narrowed with as, so an object of another type
 * comes back as null instead of throwing. Arguments are widened to object before they are passed
 * on, and the unit enum is passed as its int value.
 */
using EDP;
using SCH;
using System.Collections.Generic;

namespace SCH
{
    public static class ISch_BasicContainerHelper
    {
        #region ISch_BasicContainer
        /// <summary>
        /// Unlike the other getters, this one casts directly instead of using as, so the raw result
        /// must convert to TObjectId or the call throws.
        /// </summary>
        public static TObjectId GetState_ObjectId(this ISch_BasicContainer sch_basiccontainerIntf) { return (TObjectId)sch_basiccontainerIntf.Internal_GetState_ObjectId(); }
        public static ISch_BasicContainer /*ISch_BasicContainer*/ GetState_SchBasicContainer(this ISch_BasicContainer sch_basiccontainerIntf) { return sch_basiccontainerIntf.Internal_GetState_SchBasicContainer() as ISch_BasicContainer; }
        public static ISch_Document /*ISch_Document*/ GetState_OwnerSchDocument(this ISch_BasicContainer sch_basiccontainerIntf) { return sch_basiccontainerIntf.Internal_GetState_OwnerSchDocument() as ISch_Document; }
        public static void AddSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer /*ISch_BasicContainer*/ argObject)
        {
            object arg1 = argObject; sch_basiccontainerIntf.AddSchObject(arg1);
        }
        public static void AddAndPositionSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer /*ISch_BasicContainer*/ argObject)
        {
            object arg1 = argObject; sch_basiccontainerIntf.AddAndPositionSchObject(arg1);
        }
        public static void RemoveSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer /*ISch_BasicContainer*/ argObject)
        {
            object arg1 = argObject; sch_basiccontainerIntf.RemoveSchObject(arg1);
        }
        public static ISch_Iterator /*ISch_Iterator*/ SchIterator_Create(this ISch_BasicContainer sch_basiccontainerIntf) { return sch_basiccontainerIntf.Internal_SchIterator_Create() as ISch_Iterator; }
        /// <summary>
        /// TUnitSystem is passed on as its integer value.
        /// </summary>
        public static void Setstate_Default(this ISch_BasicContainer sch_basiccontainerIntf, TUnitSystem argUnit)
        {
            int arg1 = (int)argUnit; sch_basiccontainerIntf.Setstate_Default(arg1);
        }
        public static ISch_BasicContainer /*ISch_BasicContainer*/ Replicate(this ISch_BasicContainer sch_basiccontainerIntf) { return sch_basiccontainerIntf.Internal_Replicate() as ISch_BasicContainer; }
        /// <summary>
        /// The iterator is passed by reference as object and written back after the call, so if the
        /// container replaces or clears the reference, the caller's variable follows; anything that
        /// is not an ISch_Iterator comes back as null.
        /// </summary>
        public static void SchIterator_Destroy(this ISch_BasicContainer sch_basiccontainerIntf, ref ISch_Iterator /*ISch_Iterator*/ argIterator)
        {
            object arg1 = argIterator; sch_basiccontainerIntf.SchIterator_Destroy(ref arg1); argIterator = arg1 as ISch_Iterator;
        }
        public static void CopyTo(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer /*ISch_BasicContainer*/ argContainer)
        {
            object arg1 = argContainer; sch_basiccontainerIntf.CopyTo(arg1);
        }
        public static ISch_Parameter /*ISch_Parameter*/ GetState_SchParameterByName(this ISch_BasicContainer sch_basiccontainerIntf, string argName) { return sch_basiccontainerIntf.Internal_GetState_SchParameterByName(argName) as ISch_Parameter; }
        #endregion
    }
}
