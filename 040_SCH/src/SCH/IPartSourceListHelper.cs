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
   ///  The Part Source List interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartSourceListHelper
   {
         /// <summary>
         ///  Get IPartSourceData from IPartSourceList at Specific Index
         /// </summary>
         public static SCH.IPartSourceData GetPartSource(this SCH.IPartSourceList partsourcelistIntf, int argI) => partsourcelistIntf.Internal_GetPartSource(argI) as SCH.IPartSourceData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
