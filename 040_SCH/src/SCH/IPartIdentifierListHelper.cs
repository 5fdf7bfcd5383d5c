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
   ///  The Part Identifier List interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartIdentifierListHelper
   {
         /// <summary>
         ///  Get IPartIdentifier from IPartIdentifierList at Specific Index
         /// </summary>
         public static SCH.IPartIdentifier GetPartIdentifier(this SCH.IPartIdentifierList partidentifierlistIntf, int argI) => partidentifierlistIntf.Internal_GetPartIdentifier(argI) as SCH.IPartIdentifier;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
