/*
 * Typed wrappers over an IEDM_SearchResult's indexed list of search items. GetSearchItem narrows
 * the untyped item to IEDM_SearchItem with an as-cast, and SetSearchItem and AddSearchItem widen
 * the item to Object before calling the interface.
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
    public static class IEDM_SearchResultHelper
    {
        public static IEDM_SearchItem GetSearchItem(this IEDM_SearchResult edm_searchresultIntf, Int32 argIndex)
        {
            Object dummyresult = edm_searchresultIntf.@Internal_GetSearchItem(argIndex);
            // Null when the slot is empty or holds something that is not an IEDM_SearchItem.
            return dummyresult as IEDM_SearchItem;
        }
        
        public static void SetSearchItem(this IEDM_SearchResult edm_searchresultIntf, Int32 argIndex,
            IEDM_SearchItem argRecord)
        {
            Object dummy2 =  argRecord;
            edm_searchresultIntf.SetSearchItem(argIndex, dummy2);
        }
        
        public static void AddSearchItem(this IEDM_SearchResult edm_searchresultIntf, IEDM_SearchItem argRecord)
        {
            Object arg1 =  argRecord;
            edm_searchresultIntf.AddSearchItem(arg1);
        }
        
    }
}
