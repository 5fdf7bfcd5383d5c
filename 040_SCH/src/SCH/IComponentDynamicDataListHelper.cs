using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Component Dynamic Data List interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IComponentDynamicDataListHelper
   {
         /// <summary>
         ///  Get IComponentDynamicData from IComponentDynamicDataList at Specific Index
         /// </summary>
         public static SCH.IComponentDynamicData GetComponentDynamicData(this SCH.IComponentDynamicDataList componentdynamicdatalistIntf, int argI) => componentdynamicdatalistIntf.Internal_GetComponentDynamicData(argI) as SCH.IComponentDynamicData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
