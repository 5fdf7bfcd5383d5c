using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Sub Library Data interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class ISubLibraryDataHelper
   {
         /// <summary>
         ///  Get the first component.
         /// </summary>
         public static SCH.ILibraryComponentData First(this SCH.ISubLibraryData sublibrarydataIntf) => sublibrarydataIntf.Internal_First() as SCH.ILibraryComponentData;


         /// <summary>
         ///  Get the next component.
         /// </summary>
         public static SCH.ILibraryComponentData Next(this SCH.ISubLibraryData sublibrarydataIntf) => sublibrarydataIntf.Internal_Next() as SCH.ILibraryComponentData;


         /// <summary>
         ///  find the component using guid.
         /// </summary>
         public static SCH.ILibraryComponentData FindComponentByGUID(this SCH.ISubLibraryData sublibrarydataIntf, string argGUID) => sublibrarydataIntf.Internal_FindComponentByGUID(argGUID) as SCH.ILibraryComponentData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
