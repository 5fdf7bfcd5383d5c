/*
 * Typed wrappers over ISch_HarnessCavityPartsOwner, whose items are addressed by a
 * THarnessCavityPartType plus an index where needed. Every method casts the part type to its
 * integer before calling the owner, so counts, indexes and first items are per type. Components
 * are widened to object going in and cast with as coming out.
 */
using System.Collections.Generic;
using DXP;

namespace SCH
{
    public static class ISch_HarnessCavityPartsOwnerHelper
    {
        public static int GetCount(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType)
        {
            int argItemTypeInt = (int)argItemType;
            // The count is the owner's figure for the one part type given.
            return sch_harnesscavitypartsownerIntf.GetCount(argItemTypeInt);
        }

        public static ISch_HarnessComponent GetItem(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, int argIndex)
        {
            int argItemTypeInt = (int)argItemType;
            // A stored item that is not an ISch_HarnessComponent comes back as null, and so does a
            // null returned by the owner.
            return sch_harnesscavitypartsownerIntf.Internal_GetItem(argItemTypeInt, argIndex) as ISch_HarnessComponent;
        }

        public static ISch_HarnessComponent GetFirst(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType)
        {
            int argItemTypeInt = (int)argItemType;
            return sch_harnesscavitypartsownerIntf.Internal_GetFirst(argItemTypeInt) as ISch_HarnessComponent;
        }

        public static bool SetItem(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, int argIndex, ISch_HarnessComponent argItem)
        {
            int argItemTypeInt = (int)argItemType;
            object argItemIntf = argItem;
            // The owner's bool is returned unchanged; this wrapper neither interprets it nor
            // validates the index.
            return sch_harnesscavitypartsownerIntf.SetItem(argItemTypeInt, argIndex, argItemIntf);
        }

        public static bool SetFirst(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, ISch_HarnessComponent argItem)
        {
            int argItemTypeInt = (int)argItemType;
            object argItemIntf = argItem;
            return sch_harnesscavitypartsownerIntf.SetFirst(argItemTypeInt, argItemIntf);
        }

        public static bool AddItem(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, ISch_HarnessComponent argItem)
        {
            int argItemTypeInt = (int)argItemType;
            object argItemIntf = argItem;
            return sch_harnesscavitypartsownerIntf.AddItem(argItemTypeInt, argItemIntf);
        }

        public static void Remove(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, int argIndex)
        {
            int argItemTypeInt = (int)argItemType;
            // Remove and RemoveAllOfType report nothing back, so the caller cannot tell from them
            // whether anything was removed.
            sch_harnesscavitypartsownerIntf.Remove(argItemTypeInt, argIndex);
        }

        public static void RemoveAllOfType(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType)
        {
            int argItemTypeInt = (int)argItemType;
            sch_harnesscavitypartsownerIntf.RemoveAllOfType(argItemTypeInt);
        }

        public static bool AddItem_1(this ISch_HarnessCavityPartsOwner sch_harnesscavitypartsownerIntf, THarnessCavityPartType argItemType, ISch_HarnessComponent argItem, bool argPreserveId)
        {
            int argItemTypeInt = (int)argItemType;
            object argItemIntf = argItem;
            // Works like AddItem but forwards argPreserveId as a third argument to the owner's
            // AddItem_1.
            return sch_harnesscavitypartsownerIntf.AddItem_1(argItemTypeInt, argItemIntf, argPreserveId);
        }

    }
}
