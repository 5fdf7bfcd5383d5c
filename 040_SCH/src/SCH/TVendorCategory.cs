/*
 * Declares two enums, vendor categories and vendor directory kinds, each numbered from 0 in
 * declaration order with no explicit values.
 */
namespace SCH {

    // ---------------------------------------------------------------------------
    // TVendorCategory
    // ---------------------------------------------------------------------------
    // TVendor category constants

    public enum TVendorCategory
    {
        /// <summary>
        /// Value 0, so a default-initialized vendor category reads as None.
        /// </summary>
        eVendorCategory_None,
        eVendorCategory_Altera,
        eVendorCategory_Xilinx,
        eVendorCategory_XST,
        eVendorCategory_Melnotro,
        eVendorCategory_Synplicity,
        eVendorCategory_ACTEL,
        eVendorCategory_Lattice
    }

    // ---------------------------------------------------------------------------
    // TVendorDir
    // ---------------------------------------------------------------------------
    // TVendor directory constants

    public enum TVendorDir
    {
        /// <summary>
        /// Lib is value 0 and so the default of an unset directory field, since this enum has no
        /// None member.
        /// </summary>
        eVendorDir_Lib,
        eVendorDir_Fpga,
        eVendorDir_Cpld,
        eVendorDir_Prog,
        eVendorDir_Bin,
        eVendorDir_Syn
    }
}
