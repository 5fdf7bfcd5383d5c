using System.Runtime.CompilerServices;
using DXP=DXP;
//..############################################################################

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Part Provider Info interface is implemented internally by the Melnotro Designer.
   /// </summary>
   public static class IPartProviderInfoHelper
   {
         /// <summary>
         ///  Get Part Provider source type
         /// </summary>
         /// <link>SCH/TPartProviderSourceType</link>
         public static TPartProviderSourceType GetSourceType(this SCH.IPartProviderInfo partproviderinfoIntf) //_trns, _optout, _gen<TPartProviderSourceType>
         {
            // The source type int is cast straight to the enum; undefined values are kept.
            return ((TPartProviderSourceType)partproviderinfoIntf.Internal_GetSourceType());
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
