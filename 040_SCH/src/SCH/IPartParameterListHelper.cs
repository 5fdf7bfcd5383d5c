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
   ///  The Part Parameter List interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartParameterListHelper
   {
         /// <summary>
         ///  Get IPartParameter from IPartParameterList at Specific Index
         /// </summary>
         public static SCH.IPartParameter GetPartParameter(this SCH.IPartParameterList partparameterlistIntf, int argI) => partparameterlistIntf.Internal_GetPartParameter(argI) as SCH.IPartParameter;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
