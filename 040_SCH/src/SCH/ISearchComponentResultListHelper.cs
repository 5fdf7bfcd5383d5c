using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Search Component Result interface is implemented internally.
   /// </summary>
   public static class ISearchComponentResultListHelper
   {
         /// <summary>
         ///  Get ISearchComponentResult from a search result list at Specific Index
         /// </summary>
         public static SCH.ISearchComponentResult GetSearchComponentResult(this SCH.ISearchComponentResultList searchcomponentresultlistIntf, int argI) => searchcomponentresultlistIntf.Internal_GetSearchComponentResult(argI) as SCH.ISearchComponentResult;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
