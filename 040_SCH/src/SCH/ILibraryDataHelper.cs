using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Library Data interface is implemented internally by Melnotro Designer.
   ///
   ///  This interface provides information about the library such as library kind and
   ///  sublibraries. For project libraries (Full) it contains components as well. Methods of this
   ///  interface are defined by the library editor.
   /// </summary>
   public static class ILibraryDataHelper
   {
         /// <summary>
         ///
         ///  Get the library kind
         /// </summary>
         /// <link>SCH/TLibraryType</link>
         public static TLibraryType Kind(this SCH.ILibraryData librarydataIntf) //_trns, _optout, _gen<TLibraryType>
         {
            // The library kind int is cast without a range check.
            return ((TLibraryType)librarydataIntf.Internal_Kind());
         }


         /// <summary>
         ///  Get the First Library Component in the library.
         /// </summary>
         public static SCH.ILibraryComponentData First(this SCH.ILibraryData librarydataIntf) => librarydataIntf.Internal_First() as SCH.ILibraryComponentData;


         /// <summary>
         ///  Get the Next Library Component in the library.
         /// </summary>
         public static SCH.ILibraryComponentData Next(this SCH.ILibraryData librarydataIntf) => librarydataIntf.Internal_Next() as SCH.ILibraryComponentData;


         /// <summary>
         ///  Get the Sub library list
         /// </summary>
         public static SCH.ISubLibraryDataList SubLibraryList(this SCH.ILibraryData librarydataIntf) => librarydataIntf.Internal_SubLibraryList() as SCH.ISubLibraryDataList;


         /// <summary>
         ///  Find the library component by its guid.
         /// </summary>
         public static SCH.ILibraryComponentData FindComponentByGUID(this SCH.ILibraryData librarydataIntf, string argGUID) => librarydataIntf.Internal_FindComponentByGUID(argGUID) as SCH.ILibraryComponentData;
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
