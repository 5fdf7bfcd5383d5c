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
   ///  The Part Choice List 2 interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartChoice2ListHelper
   {
         /// <summary>
         ///  Get IPartChoice2 from IPartChoice2List at Specific Index
         /// </summary>
         public static SCH.IPartChoice2 GetPartChoice(this SCH.IPartChoice2List partchoice2listIntf, int argI) => partchoice2listIntf.Internal_GetPartChoice(argI) as SCH.IPartChoice2;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
