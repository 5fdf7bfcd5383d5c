using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Part Source List Result interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartSourceListResultHelper
   {
         /// <summary>
         ///  Get IPartSourceList from IPartSourceListResult
         /// </summary>
         public static SCH.IPartSourceList GetPartSourceList(this SCH.IPartSourceListResult partsourcelistresultIntf) => partsourcelistresultIntf.Internal_GetPartSourceList() as SCH.IPartSourceList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
