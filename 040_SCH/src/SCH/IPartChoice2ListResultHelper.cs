using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Part Choice List Result 2 interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartChoice2ListResultHelper
   {
         /// <summary>
         ///  Get IPartChoice2List from IPartChoice2ListResult
         /// </summary>
         public static SCH.IPartChoice2List GetPartChoiceList(this SCH.IPartChoice2ListResult partchoice2listresultIntf) => partchoice2listresultIntf.Internal_GetPartChoiceList() as SCH.IPartChoice2List;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
