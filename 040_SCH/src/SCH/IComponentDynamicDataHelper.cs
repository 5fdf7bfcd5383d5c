using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Component Dynamic Data interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class IComponentDynamicDataHelper
   {

         /// <summary>
         ///  Get IPartChoice2 from IComponentDynamicData
         /// </summary>
         public static SCH.IPartChoice2 GetPartChoice(this SCH.IComponentDynamicData componentdynamicdataIntf) => componentdynamicdataIntf.Internal_GetPartChoice() as SCH.IPartChoice2;


         /// <summary>
         ///  Get the supplier component list
         /// </summary>
         public static SCH.ISupplierComponentList GetSupplierComponentList(this SCH.IComponentDynamicData componentdynamicdataIntf) => componentdynamicdataIntf.Internal_GetSupplierComponentList() as SCH.ISupplierComponentList;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
