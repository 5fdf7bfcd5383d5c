using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   /// The Sub Library Data list interface is implemented internally by Melnotro Designer.
   /// </summary>
   public static class ISubLibraryDataListHelper
   {
         /// <summary>
         ///  Get the sub library data object at the specified index.
         /// </summary>
         public static SCH.ISubLibraryData GetSubLibraryData(this SCH.ISubLibraryDataList sublibrarydatalistIntf, int argI) => sublibrarydatalistIntf.Internal_GetSubLibraryData(argI) as SCH.ISubLibraryData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
