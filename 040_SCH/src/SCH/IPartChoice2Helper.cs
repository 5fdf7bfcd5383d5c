using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///
   ///  The Part Choice 2 interface is implemented internally by Melnotro Designer.
   ///  This is used by external clients to store user component selections per aggregator supplier.
   /// </summary>
   public static class IPartChoice2Helper
   {
         /// <summary>
         ///  Does the client want to use or ignore the part choice
         /// </summary>
         /// <link>SCH/TActionPartChoice</link>
         public static TActionPartChoice GetAction(this SCH.IPartChoice2 partchoice2Intf) //_trns, _optout, _gen<TActionPartChoice>
         {
            // The action int is cast directly; unknown values are kept.
            return ((TActionPartChoice)partchoice2Intf.Internal_GetAction());
         }


         /// <summary>
         ///  Does the client want to use or ignore the part choice
         /// </summary>
         /// <link>SCH/TActionPartChoice</link>
         public static void SetAction(this SCH.IPartChoice2 partchoice2Intf, TActionPartChoice argValue)
         { //_trns
            // The int conversion routes to the interface's int overload.
            int i = (int)argValue;
            partchoice2Intf.SetAction(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
