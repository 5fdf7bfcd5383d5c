using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Part Choice List Async Result 2 interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IPartChoice2ListAsyncResultHelper
   {
         /// <summary>
         ///  Get the IPartChoice2List from IPartChoice2ListAsyncResult
         /// </summary>
         public static SCH.IPartChoice2List GetPartChoiceList(this SCH.IPartChoice2ListAsyncResult partchoice2listasyncresultIntf) => partchoice2listasyncresultIntf.Internal_GetPartChoiceList() as SCH.IPartChoice2List;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
