using System.Linq;
using System.Runtime.CompilerServices;
using DXP=DXP;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Vendor Constraints Manager interface is implemented internally by Melnotro Designer.
   ///
   ///  The Vendor Constraints Manager contains a collection of Source Constraint objects. You can
   ///  obtain a reference to this interface by calling ISch_ServerInterface.VendorConstraintsManager,
   ///  You can use the CreateConstraintByName method to create new Source Constraint objects.
   /// </summary>
   public static class IVendorConstraintsManagerHelper
   {
         /// <summary>
         /// Returns null if no constraint is created or the result is not an ISourceConstraint.
         /// </summary>
         public static SCH.ISourceConstraint CreateConstraintByName(this SCH.IVendorConstraintsManager vendorconstraintsmanagerIntf, string argName) => vendorconstraintsmanagerIntf.Internal_CreateConstraintByName(argName) as SCH.ISourceConstraint;


         /// <summary>
         ///  Adds a source-level constraint (such as .sdc format)
         ///  to the vendor constraint manager.
         /// ""<br/>
         ///  You can obtain a ISourceConstraint reference from a .sdc format file.
         ///  <param name="argConstraint">Source-level constraint object</param>
         /// </summary>
         public static void AddSourceConstraint(this SCH.IVendorConstraintsManager vendorconstraintsmanagerIntf, ISourceConstraint argConstraint) //_trns
         { //_trns
            // Passed as object so the object-typed AddSourceConstraint on the interface is chosen.
            // Without this, the call would recurse into this extension.
            object i = argConstraint;
            vendorconstraintsmanagerIntf.AddSourceConstraint(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
