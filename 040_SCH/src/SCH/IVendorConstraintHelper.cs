using System.Runtime.CompilerServices;
//..............................................................................

// __DFDL_BEGIN_NON_EMBEDDABLE_TYPE
namespace SCH
{
   /// <summary>
   ///  The Vendor Constraint object interface is implemented internally by Melnotro Designer.
   ///
   ///  A Vendor Constraint object corresponds to the constraints you can apply to your design.
   ///  We obtain a reference to this interface by calling ILibraryData2.FindDocument.
   ///  You can obtain information about each constraint using the properties of this
   ///  object. For example, the SynthCategory identifies the categories (as set by the constraint
   ///  writer) that a constraint maps to. You also have the option of protecting the intellectual
   ///  property (IP) of a constraint.
   /// </summary>
   public static class IVendorConstraintHelper
   {
         /// <summary>
         ///  Get the vendor category of the constraint library
         /// </summary>
         /// <link>SCH/TVendorCategory</link>
         public static TVendorCategory GetCategory(this SCH.IVendorConstraint vendorconstraintIntf) //_trns, _optout, _gen<TVendorCategory>
         {
            // Converts with a plain enum cast. Undefined int values are kept, not validated.
            return ((TVendorCategory)vendorconstraintIntf.Internal_GetCategory());
         }


         /// <summary>
         ///  Get the categories that a constraint maps to
         /// </summary>
         /// <link>SCH/TSynthesizerCategory</link>
         public static TSynthesizerCategory GetSynthCategory(this SCH.IVendorConstraint vendorconstraintIntf) //_trns, _optout, _gen<TSynthesizerCategory>
         {
            // The int from the interface is cast to the enum without any range check.
            return ((TSynthesizerCategory)vendorconstraintIntf.Internal_GetSynthCategory());
         }


         /// <summary>
         ///  Set the categories that a constraint maps to
         /// </summary>
         /// <link>SCH/TSynthesizerCategory</link>
         public static void SetSynthCategory(this SCH.IVendorConstraint vendorconstraintIntf, TSynthesizerCategory argValue)
         { //_trns
            // The enum is passed as its underlying int. That makes the call bind to the int-typed
            // interface member instead of this extension.
            int i = (int)argValue;
            vendorconstraintIntf.SetSynthCategory(i);
         }


         /// <summary>
         ///  Exports the constraint to an output file.
         /// ""<br/>
         ///  The output file can be an ACF file (for Xilinx® WebPACK™
         ///  ISE 5.1 or later), the ASF file (for Synplicity® synthesizer), the XCF file, or a
         ///  comma separated value (CSV) file that uses a special accepted format.
         ///  <param name="argFile">Output file name that will store the exported ACF, ASF, or CSV format</param>
         /// </summary>
         public static void Export_ToFile(this SCH.IVendorConstraint vendorconstraintIntf, DXP.IStrings argFile) //_trns
         { //_trns
            // Widening to object selects the object-typed interface member. Passing the IStrings
            // directly would bind to this extension again and recurse.
            object i = argFile;
            vendorconstraintIntf.Export_ToFile(i);
         }


         /// <summary>
         ///  Exports the constraint to an output SDC file.
         /// ""<br/>
         ///  The output file can be an SDC file.
         ///  <param name="argFile">Output file name that will store the exported SDC format</param>
         /// </summary>
         public static void Export_ToSdcFile(this SCH.IVendorConstraint vendorconstraintIntf, DXP.IStrings argFile) //_trns
         { //_trns
            // Same object widening as Export_ToFile, so the interface member is called rather than
            // this helper.
            object i = argFile;
            vendorconstraintIntf.Export_ToSdcFile(i);
         }
   }
}
// __DFDL_END_NON_EMBEDDABLE_TYPE
