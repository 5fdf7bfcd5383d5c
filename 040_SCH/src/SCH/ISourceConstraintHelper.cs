using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Source Constraint object interface is implemented internally by Melnotro Designer.
   ///
   ///  A Source Constraint object corresponds to the source (native format) constraints in
   ///  ,sdc, .acf, .asf or .xcf format. We obtain a reference to this interface by calling
   ///  ILibraryData2.FindDocument. You can obtain information about each
   ///  constraint using the properties of this object. For example, CategorySet identifies the
   ///  categories covered by the constraint.
   /// </summary>
   public static class ISourceConstraintHelper
   {
         /// <summary>
         ///  Get the categories covered by the constraint
         /// </summary>
         /// <link>SCH/TVendorCategorySet</link>
         public static TVendorCategorySet CategorySet(this SCH.ISourceConstraint sourceconstraintIntf) //altsrc_baretypes_property_simpleset
         {
            // The raw set is unpacked through SetHelper with the width 8 and wrapped in a new
            // TVendorCategorySet on every call. Changing the width changes which members are read.
            return new TVendorCategorySet(DXP.SetHelper<TVendorCategory>.GetEnumSet(sourceconstraintIntf.Internal_CategorySet(), 8));
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
