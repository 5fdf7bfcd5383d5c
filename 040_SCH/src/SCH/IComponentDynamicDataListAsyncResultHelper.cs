using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Component Dynamic Data List Async Result interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IComponentDynamicDataListAsyncResultHelper
   {
         /// <summary>
         ///  Get IComponentDynamicDataList from IComponentDynamicDataListAsyncResult
         /// </summary>
         public static SCH.IComponentDynamicDataList GetComponentDynamicDataList(this SCH.IComponentDynamicDataListAsyncResult componentdynamicdatalistasyncresultIntf) => componentdynamicdatalistasyncresultIntf.Internal_GetComponentDynamicDataList() as SCH.IComponentDynamicDataList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
